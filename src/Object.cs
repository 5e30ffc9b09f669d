/*
 * Gives model objects a Guid identity, and CompareTo compares those Guids. A static flag decides
 * whether copies made through the prototype constructor keep the prototype's Guid or get a new
 * one. Because the flag is static, it affects every copy made while it is set.
 */
using System;
using System.Xml.Serialization;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Object : System.IComparable, System.ICloneable
    {
        public static bool CloneId = true;
        private System.Guid id;

        #region Constructors
        public Object() {
            this.id = System.Guid.NewGuid();
        }

        public Object(string id) {
            // Text that does not parse as a Guid is swallowed, and the id keeps its default value
            // instead of throwing.
            try {
                this.id = new Guid(id);
            }
            catch {}
        }

        public Object(Object prototype) {
            if (Object.CloneId) {
                this.id = prototype.id;
            }
            else {
                this.id = Guid.NewGuid();
            }
        }
        #endregion

        #region Properties
        public Guid Id {
            get { return id; }
            set { id = value; }
        }
        #endregion
        
        #region IComparable Members

        public int CompareTo(object obj) {
            Object sameObject = obj as Object;
            if (sameObject != null) {
                return this.id.CompareTo(sameObject.id);
            }
            else {
                // Anything that is not an Object, including null, compares as -1, so callers
                // testing for zero see no match.
                return -1;
            }
        }

        #endregion

        #region Object Members

        public override string ToString() {
            return this.Id.ToString();
        }

        #endregion

        #region ICloneable Members

        public object Clone() {
            return new Object(this);
        }

        #endregion
    }
}

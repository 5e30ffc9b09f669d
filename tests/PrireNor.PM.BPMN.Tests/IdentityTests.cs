/*
 * Checks that Object wraps a Guid parsed from its string form, prints as that string and compares
 * by the Guid.
 */
using System;
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class IdentityTests {
        [Fact]
        public void ObjectIsIdentifiedAndComparedByItsGuid() {
            Guid guid = Guid.NewGuid();
            Object id = new Object(guid.ToString());

            Assert.Equal(guid, id.Id);
            Assert.Equal(guid.ToString(), id.ToString());
            Assert.Equal(0, id.CompareTo(new Object(guid.ToString())));
            Object other = new Object();
            Assert.Equal(guid.CompareTo(other.Id), id.CompareTo(other));
            Assert.Equal(Guid.Empty, new Object("not a guid").Id);
        }

        [Fact]
        public void AnythingThatIsNotAnObjectComparesAsMinusOne() {
            Object id = new Object();

            // A Guid, its string form and null are not Objects, so each compares as -1 rather than
            // by value.
            Assert.Equal(-1, id.CompareTo(id.Id));
            Assert.Equal(-1, id.CompareTo(id.ToString()));
            Assert.Equal(-1, id.CompareTo(null));
        }
    }
}

/*
 * Defines an abstract hierarchy of BPMN diagram elements, with concrete user and service tasks,
 * start events, and signal, error and conditional event details that can be cloned or copied one
 * field at a time. Each Clone calls a copy constructor that chains down to BPMNElement's
 * constructor, which makes a single virtual CopyFrom call. Each CopyFrom override calls its base
 * first and then copies its own fields only when the source is of its type, so copying runs from
 * the root class outward. Most lists are emptied and refilled with the Clone results of the
 * source's items, while single references such as messages, signals and connection endpoints are
 * assigned as they are. Graphical elements build their default look by chaining
 * DefaultGraphicalProperties overrides, and compute bounds from those properties or, for
 * connections, from their route points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PrireNor.PM.Common;

namespace PrireNor.PM.BPMN {
    /// <summary>
    /// Root of the hierarchy: holds identity, name, documentation and categories, and defines the
    /// copy protocol that every subclass extends through CopyFrom.
    /// </summary>
    [Serializable]
    public abstract class BPMNElement : ICloneable, ICopiable {
        /// <summary>
        /// Starts as an instance so that CopyFrom can call Clone on a prototype's id; if null is
        /// assigned through Id, a later copy from this element throws when it reaches that Clone
        /// call.
        /// </summary>
        protected Object id = new Object();
        protected List<Category> categories;
        protected string documentation;
        protected string name;
        #region Propiedades
        public virtual Object Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
        /// <summary>
        /// Creates an empty list on first read, so neither callers nor CopyFrom see null; a null
        /// assigned through the setter is replaced by a new list on the next read.
        /// </summary>
        public virtual List<Category> Categories {
            get {
                if (categories == null)
                    categories = new List<Category>();
                return categories;
            }
            set {
                categories = value;
            }
        }
        public virtual string Documentation {
            get {
                return documentation;
            }
            set {
                documentation = value;
            }
        }
        public virtual string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        #endregion Propiedades
        protected BPMNElement() { }
        /// <summary>
        /// All copying for every subclass happens here: CopyFrom is virtual, so this call runs the
        /// most derived override, and the derived copy constructors only chain to this one.
        /// Subclass field initializers, such as Activity's quantities of 1, have already run by
        /// this point, so the copied values overwrite them rather than the other way round.
        /// </summary>
        protected BPMNElement(BPMNElement prototype) {
            CopyFrom(prototype);
        }
        /// <summary>
        /// Does nothing when obj is not a BPMNElement, so passing an unrelated object leaves this
        /// element unchanged. Reading prototype.Categories may create an empty list on the source
        /// as a side effect.
        /// </summary>
        public virtual void CopyFrom(object obj) {
            if(obj is BPMNElement) {
                BPMNElement prototype = (BPMNElement)obj;
                // The copy gets the result of the prototype id's Clone instead of the same
                // reference, which is why the id must be non-null.
                this.id = (Object)prototype.id.Clone();
                this.documentation = prototype.documentation;
                this.name = prototype.name;
                // Clearing first makes CopyFrom replace the categories rather than append to them
                // when the target already has some.
                this.Categories.Clear();
                foreach(Category category in prototype.Categories) {
                    this.Categories.Add((Category)category.Clone());
                }
            }
        }
        /// <summary>
        /// Concrete types implement this by calling their copy constructor, which goes through the
        /// whole CopyFrom chain.
        /// </summary>
        public abstract object Clone();
    }
    /// <summary>
    /// Adds a set of graphical properties that is created lazily and takes its initial values from
    /// the overridable DefaultGraphicalProperties.
    /// </summary>
    [Serializable]
    public abstract class GraphicalElement : BPMNElement {
        private GraphicalProperties graphicalProperties;
        #region Propiedades
        /// <summary>
        /// Builds a new object on every read, so changing the result never alters another element's
        /// defaults. Subclasses call this base version and then change the colors or size, starting
        /// from a black border, white background, origin location and a size of 90 by 60.
        /// </summary>
        public virtual GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties defaultGraphicalProperties = new GraphicalProperties();
                defaultGraphicalProperties.BorderColor = Color.Black;
                defaultGraphicalProperties.BackgroundColor = Color.White;
                defaultGraphicalProperties.Location = new PointF(0, 0);
                defaultGraphicalProperties.Size = new SizeF(90, 60);
                return defaultGraphicalProperties;
            }
        }
        /// <summary>
        /// The first read stores the default set, so after that the element keeps and returns that
        /// same instance.
        /// </summary>
        public GraphicalProperties GraphicalProperties {
            get {
                if (graphicalProperties == null) {
                    graphicalProperties = this.DefaultGraphicalProperties;
                }
                return graphicalProperties;
            }

            // Copies the given values into this element's own instance instead of keeping the
            // caller's object. Reading the getter first ensures there is an instance to copy into.
            set {
                this.GraphicalProperties.CopyValues(value);
            }
        }
        #endregion Propiedades

        protected GraphicalElement() { }
        protected GraphicalElement(GraphicalElement prototype)
            : base(prototype) {
        }

        /// <summary>
        /// Uses the property rather than the field, so the copy target gets its defaults created
        /// before the source's values are written over them.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is GraphicalElement) {
                GraphicalProperties.CopyValues(((GraphicalElement)obj).GraphicalProperties);
            }
        }
        /// <summary>
        /// An expanded element reports its expanded size at the same location, so toggling Expanded
        /// changes the bounds without moving the top-left corner.
        /// </summary>
        public virtual RectangleF GetRectangle() {
            if (this.GraphicalProperties.Expanded) {
                return new RectangleF(this.GraphicalProperties.Location, this.GraphicalProperties.ExpandedSize);
            } else {
                return new RectangleF(this.GraphicalProperties.Location, this.GraphicalProperties.Size);
            }
        }
    }

    /// <summary>
    /// Adds a list of assignments to a graphical element; copies hold the Clone results of the
    /// source's assignments.
    /// </summary>
    [Serializable]
    public abstract class FlowObject : GraphicalElement {
        private List<Assignment> assignments;

        protected FlowObject() { }
        protected FlowObject(FlowObject prototype)
            : base(prototype) {
        }

        #region Propiedades
        public List<Assignment> Assignments {
            get {
                if (assignments == null) {
                    assignments = new List<Assignment>();
                }
                return assignments;
            }
            set {
                assignments = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// Runs after the graphical copy in base.CopyFrom, then empties the assignment list and
        /// refills it with clones so that repeated copies do not accumulate entries.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is FlowObject) {
                FlowObject prototype = (FlowObject)obj;
                this.Assignments.Clear();
                foreach (Assignment assignment in prototype.Assignments) {
                    this.Assignments.Add((Assignment)assignment.Clone());
                }
            }
        }
    }
    /// <summary>
    /// Holds the execution settings shared by tasks and subprocesses: status, performers,
    /// properties, data sets, IO rules, quantities, looping and compensation.
    /// </summary>
    [Serializable]
    public abstract class Activity : FlowObject {
        protected Activity() { }
        protected Activity(Activity prototype)
            : base(prototype) {
        }

        private Status status;
        private List<string> performers;
        private List<Property> properties;

        private List<InputSet> inputSets;
        private List<OutputSet> outputSets;
        private List<Expression> iORules;

        private LoopType loopType;
        /// <summary>
        /// Either loop object may be null; CopyFrom clones a loop only when the source has one, and
        /// otherwise clears the copy's field.
        /// </summary>
        private StandardLoop standarLoop;
        private MultiInstanceLoop multiInstanceLoop;

        /// <summary>
        /// Both quantities start at 1 for a new activity; copies take the source's values instead.
        /// </summary>
        private int startQuantity = 1;
        private int completionQuantity = 1;

        private bool isForCompensation;

        #region Propiedades
        public Status Status {
            get {
                return status;
            }
            set {
                status = value;
            }
        }
        public List<string> Performers {
            get {
                if (performers == null) {
                    performers = new List<string>();
                }
                return performers;
            }
            set {
                performers = value;
            }
        }
        public List<Property> Properties {
            get {
                if (properties == null) {
                    properties = new List<Property>();
                }
                return properties;
            }
            set {
                properties = value;
            }
        }

        public List<InputSet> InputSets {
            get {
                if (inputSets == null) {
                    inputSets = new List<InputSet>();
                }
                return inputSets;
            }
            set {
                inputSets = value;
            }
        }
        public List<OutputSet> OutputSets {
            get {
                if (outputSets == null) {
                    outputSets = new List<OutputSet>();
                }
                return outputSets;
            }
            set {
                outputSets = value;
            }
        }
        public List<Expression> IORules {
            get {
                if (iORules == null) {
                    iORules = new List<Expression>();
                }
                return iORules;
            }
            set {
                iORules = value;
            }
        }
        [PropertyAttribute(false, true, "General", 4)]
        public int StartQuantity {
            get {
                return startQuantity;
            }
            set {
                startQuantity = value;
            }
        }
        [PropertyAttribute(false, true, "General", 5)]
        public int CompletionQuantity {
            get {
                return completionQuantity;
            }
            set {
                completionQuantity = value;
            }
        }

        public LoopType LoopType {
            get {
                return loopType;
            }
            set {
                loopType = value;
            }
        }
        public StandardLoop StandardLoop {
            get {
                return standarLoop;
            }
            set {
                standarLoop = value;
            }
        }
        public MultiInstanceLoop MultiInstanceLoop {
            get {
                return multiInstanceLoop;
            }
            set {
                multiInstanceLoop = value;
            }
        }

        public bool IsForCompensation {
            get {
                return isForCompensation;
            }
            set {
                isForCompensation = value;
            }
        }
        /// <summary>
        /// Starts from the GraphicalElement defaults and replaces the colors; the size is set to
        /// the same 90 by 60 that the base already uses.
        /// </summary>
        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties defaultGraphicalProperties = base.DefaultGraphicalProperties;
                defaultGraphicalProperties.BorderColor = Color.FromArgb(3, 104, 154);
                defaultGraphicalProperties.BackgroundColor = Color.FromArgb(236, 239, 255);
                defaultGraphicalProperties.Size = new SizeF(90, 60);
                return defaultGraphicalProperties;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// Performer strings are added as they are, while properties, input and output sets and IO
        /// rules are replaced by their Clone results. Status, quantities, loop type and the
        /// compensation flag are plain value assignments.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is Activity) {
                Activity prototype = (Activity)obj;
                this.status = prototype.status;
                this.Performers.Clear();
                foreach (string performer in prototype.Performers) {
                    this.Performers.Add(performer);
                }
                this.Properties.Clear();
                foreach (Property property in prototype.Properties) {
                    this.Properties.Add((Property)property.Clone());
                }
                this.InputSets.Clear();
                foreach (InputSet inputSet in prototype.InputSets) {
                    this.InputSets.Add((InputSet)inputSet.Clone());
                }
                this.OutputSets.Clear();
                foreach (OutputSet outputSet in prototype.OutputSets) {
                    this.OutputSets.Add((OutputSet)outputSet.Clone());
                }
                this.IORules.Clear();
                foreach (Expression expr in prototype.IORules) {
                    this.IORules.Add((Expression)expr.Clone());
                }
                this.startQuantity = prototype.startQuantity;
                this.completionQuantity = prototype.completionQuantity;
                this.loopType = prototype.loopType;
                // Cloning is guarded because the source's loop fields may be null, and the else
                // branch also drops any loop object the target already had.
                if(prototype.standarLoop != null) {
                    this.standarLoop = (StandardLoop)prototype.standarLoop.Clone();
                } else {
                    this.standarLoop = null;                
                }
                if (prototype.multiInstanceLoop != null) {
                    this.multiInstanceLoop = (MultiInstanceLoop)prototype.multiInstanceLoop.Clone();
                } else {
                    this.multiInstanceLoop = null;
                }
                this.isForCompensation = prototype.isForCompensation;
            }
        }

        /// <summary>
        /// Each branch of the hierarchy fixes this value: Task returns ActivityType.Task and
        /// SubProcess returns ActivityType.SubProcess.
        /// </summary>
        public abstract ActivityType ActivityType { get; }
    }
    /// <summary>
    /// Fixes ActivityType to Task and leaves TaskType to the concrete tasks.
    /// </summary>
    [Serializable]
    public abstract class Task : Activity {
        protected Task() { }
        protected Task(Task prototype) : base(prototype) { }
        public override ActivityType ActivityType {
            get { return ActivityType.Task; }
        }

        public abstract TaskType TaskType { get; }
    }
    /// <summary>
    /// Concrete user task; Clone returns a new instance built by the copy constructor, so CopyFrom
    /// runs at every level from BPMNElement down to this class.
    /// </summary>
    [Serializable]
    public class UserTask : Task, ICloneable, ICopiable {
        public UserTask() { }
        public UserTask(UserTask prototype) : base(prototype) { }

        private Message inMessageRef;
        private Message outMessageRef;
        private Implementation implementation;

        #region Propiedades
        public override TaskType TaskType {
            get {
                return TaskType.User;
            }
        }
        public Message InMessageRef {
            get {
                return inMessageRef;
            }
            set {
                inMessageRef = value;
            }
        }
        public Message OutMessageRef {
            get {
                return outMessageRef;
            }
            set {
                outMessageRef = value;
            }
        }
        public Implementation Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// The message references and the implementation are assigned rather than cloned, so the
        /// copy and the source point to the same objects.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is UserTask) {
                UserTask prototype = (UserTask)obj;
                this.inMessageRef = prototype.inMessageRef;
                this.outMessageRef = prototype.outMessageRef;
                this.implementation = prototype.implementation;
            }
        }
        public override object Clone() {
            return new UserTask(this);
        }
    }
    /// <summary>
    /// Graphical element typed by SwimlaneType; it adds no fields, so copying one is the
    /// GraphicalElement copy.
    /// </summary>
    [Serializable]
    public abstract class Swimlane : GraphicalElement {
        protected Swimlane() { }
        protected Swimlane(Swimlane prototype) : base(prototype) { }

        public abstract SwimlaneType SwimlaneType { get; }
    }
    /// <summary>
    /// Has the same fields and copy behavior as UserTask but reports the Service task type.
    /// </summary>
    [Serializable]
    public class ServiceTask : Task, ICloneable, ICopiable {
        public ServiceTask() { }
        public ServiceTask(ServiceTask prototype) : base(prototype) { }

        private Message inMessageRef;
        private Message outMessageRef;
        private Implementation implementation;

        #region Propiedades
        public override TaskType TaskType {
            get {
                return TaskType.Service;
            }
        }
        public Message InMessageRef {
            get {
                return inMessageRef;
            }
            set {
                inMessageRef = value;
            }
        }
        public Message OutMessageRef {
            get {
                return outMessageRef;
            }
            set {
                outMessageRef = value;
            }
        }
        public Implementation Implementation {
            get {
                return implementation;
            }
            set {
                implementation = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// As in UserTask, the message references and the implementation are shared with the source
        /// rather than cloned.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is ServiceTask) {
                ServiceTask prototype = (ServiceTask)obj;
                this.inMessageRef = prototype.inMessageRef;
                this.outMessageRef = prototype.outMessageRef;
                this.implementation = prototype.implementation;
            }
        }
        public override object Clone() {
            return new ServiceTask(this);
        }
    }
    /// <summary>
    /// Non-graphical base for supporting data; it adds nothing beyond BPMNElement's copy.
    /// </summary>
    [Serializable]
    public abstract class SupportingElement : BPMNElement {
        protected SupportingElement() { }
        protected SupportingElement(SupportingElement prototype)
            : base(prototype) {
        }
    }
    /// <summary>
    /// Concrete details report their kind through EventDetailType and are cloned one at a time when
    /// a StartEvent is copied.
    /// </summary>
    [Serializable]
    public abstract class EventDetail : SupportingElement {
        protected EventDetail() { }
        protected EventDetail(EventDetail prototype)
            : base(prototype) {
        }

        #region Propiedades

        public abstract EventDetailType EventDetailType { get; }
        #endregion Propiedades
    }
    [Serializable]
    public class ConditionalEventDetail : EventDetail, ICloneable, ICopiable {
        public ConditionalEventDetail() { }
        public ConditionalEventDetail(ConditionalEventDetail prototype) : base(prototype) { }

        private Condition conditionRef;

        #region Propiedades
        public override EventDetailType EventDetailType {
            get {
                return EventDetailType.Conditional;
            }
        }

        [PropertyAttribute(false, false, "General", 1)]
        public Condition ConditionRef {
            get {
                return conditionRef;
            }
            set {
                conditionRef = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// The condition reference is shared with the source rather than cloned.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is ConditionalEventDetail) {
                ConditionalEventDetail prototype = (ConditionalEventDetail)obj;
                this.conditionRef = prototype.conditionRef;
            }
        }
        public override object Clone() {
            return new ConditionalEventDetail(this);
        }

    }
    /// <summary>
    /// Fixes ActivityType to SubProcess and adds transaction settings; concrete subprocesses supply
    /// SubProcessType.
    /// </summary>
    [Serializable]
    public abstract class SubProcess : Activity {
        protected SubProcess() { }
        protected SubProcess(SubProcess prototype) : base(prototype) { }

        private bool isATransaction;
        private Transaction transactionRef;

        #region Propiedades
        public abstract SubProcessType SubProcessType { get; }
        public override ActivityType ActivityType {
            get { return ActivityType.SubProcess; }
        }
        public bool IsATransaction {
            get {
                return isATransaction;
            }
            set {
                isATransaction = value;
            }
        }
        public Transaction TransactionRef {
            get {
                return transactionRef;
            }
            set {
                transactionRef = value;
            }
        }
        /// <summary>
        /// Takes the Activity defaults and starts collapsed. The expanded size is three times the
        /// default Width and Height, so setting Expanded makes GetRectangle report a larger box at
        /// the same location.
        /// </summary>
        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties graphicalProperties = base.DefaultGraphicalProperties;
                graphicalProperties.Expanded = false;
                graphicalProperties.ExpandedSize = new SizeF(graphicalProperties.Width * 3, graphicalProperties.Height * 3);
                return graphicalProperties;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// The transaction reference is shared with the source rather than cloned.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is SubProcess) {
                SubProcess prototype = (SubProcess)obj;
                this.isATransaction = prototype.isATransaction;
                this.transactionRef = prototype.transactionRef;
            }
        }
    }
    [Serializable]
    public class SignalEventDetail : EventDetail, ICloneable, ICopiable {
        public SignalEventDetail() { }
        public SignalEventDetail(SignalEventDetail prototype) : base(prototype) { }

        private Signal signalRef;
        private bool isThrow;

        #region Propiedades
        public override EventDetailType EventDetailType {
            get {
                return EventDetailType.Signal;
            }
        }
        /// <summary>
        /// Reading creates a Signal when none is set, so the property never returns null, although
        /// the field itself stays null until it is read.
        /// </summary>
        [PropertyAttribute(false, true, "General", 1)]
        public Signal SignalRef {
            get {
                if (signalRef == null) {
                    signalRef = new Signal();
                }
                return signalRef;
            }
            set {
                signalRef = value;
            }
        }
        public bool IsThrow {
            get {
                return isThrow;
            }
            set {
                isThrow = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// Copies the field rather than the property, so a source whose signal was never read
        /// leaves the copy's field null too, and a signal that is set ends up shared by both
        /// objects.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is SignalEventDetail) {
                SignalEventDetail prototype = (SignalEventDetail)obj;
                this.signalRef = prototype.signalRef;
                this.isThrow = prototype.isThrow;
            }
        }
        public override object Clone() {
            return new SignalEventDetail(this);
        }
    }
    /// <summary>
    /// Events default to a 30 by 30 size and keep the black border and white background from
    /// GraphicalElement.
    /// </summary>
    [Serializable]
    public abstract class Event : FlowObject {
        protected Event() { }
        protected Event(Event prototype)
            : base(prototype) {
        }

        public abstract EventType EventType { get; }

        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties defaultGraphicalProperties = base.DefaultGraphicalProperties;
                defaultGraphicalProperties.Size = new SizeF(30, 30);
                return defaultGraphicalProperties;
            }
        }
    }
    [Serializable]
    public class StartEvent : Event, ICloneable, ICopiable {
        public StartEvent() { }
        public StartEvent(StartEvent prototype) : base(prototype) { }

        private EventDetailCollection trigger;

        #region Propiedades
        public override EventType EventType {
            get {
                return EventType.Start;
            }
        }
        /// <summary>
        /// Created empty on first read, so CopyFrom and callers can add details without checking
        /// for null.
        /// </summary>
        [PropertyAttribute(false, false, "General", 3)]
        public EventDetailCollection Trigger {
            get {
                if (trigger == null) {
                    trigger = new EventDetailCollection();
                }
                return trigger;
            }
            set {
                trigger = value;
            }
        }
        /// <summary>
        /// Builds on the Event defaults, so a start event keeps the 30 by 30 size and changes only
        /// its border and background colors.
        /// </summary>
        public override GraphicalProperties DefaultGraphicalProperties {
            get {
                GraphicalProperties defaultGraphicalProperties = base.DefaultGraphicalProperties;
                defaultGraphicalProperties.BorderColor = Color.FromArgb(98, 167, 22);
                defaultGraphicalProperties.BackgroundColor = Color.FromArgb(230, 255, 151);
                return defaultGraphicalProperties;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// Empties the target's triggers first, then adds each source detail's Clone result; each
        /// detail's own Clone keeps its concrete type, so a SignalEventDetail yields a new
        /// SignalEventDetail.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is StartEvent) {
                StartEvent prototype = (StartEvent)obj;
                this.Trigger.Clear();
                foreach (EventDetail eventDetail in prototype.Trigger) {
                    this.Trigger.Add((EventDetail)eventDetail.Clone());
                }
            }
        }
        public override object Clone() {
            return new StartEvent(this);
        }
    }
    [Serializable]
    public class ErrorEventDetail : EventDetail, ICloneable, ICopiable {
        public ErrorEventDetail() { }
        public ErrorEventDetail(ErrorEventDetail prototype) : base(prototype) { }

        private string errorCode;

        #region Propiedades
        public override EventDetailType EventDetailType {
            get {
                return EventDetailType.Error;
            }
        }
        [PropertyAttribute(false, true, "General", 1)]
        public string ErrorCode {
            get {
                return errorCode;
            }
            set {
                errorCode = value;
            }
        }
        #endregion Propiedades

        /// <summary>
        /// The error code string is assigned directly.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is ErrorEventDetail) {
                ErrorEventDetail prototype = (ErrorEventDetail)obj;
                this.errorCode = prototype.errorCode;
            }
        }
        public override object Clone() {
            return new ErrorEventDetail(this);
        }
    }
    /// <summary>
    /// Connection between two graphical elements, described by source and target references,
    /// optional port names and a list of route points.
    /// </summary>
    [Serializable]
    public abstract class ConnectingObject : GraphicalElement, ICloneable, ICopiable {
        protected ConnectingObject() { }
        protected ConnectingObject(ConnectingObject prototype)
            : base(prototype) {
        }

        /// <summary>
        /// Endpoints are held by reference, and CopyFrom makes the copy point at the same source
        /// and target elements.
        /// </summary>
        private GraphicalElement sourceRef;
        private GraphicalElement targetRef;
        private List<PointF> points;

        private string sourcePort;

        private string targetPort;

        #region Propiedades
        public GraphicalElement SourceRef {
            get {
                return sourceRef;
            }
            set {
                sourceRef = value;
            }
        }
        public GraphicalElement TargetRef {
            get {
                return targetRef;
            }
            set {
                targetRef = value;
            }
        }

        public List<PointF> Points {
            get {
                if (points == null) {
                    points = new List<PointF>();
                }
                return points;
            }
            set {
                points = value;
            }
        }
        public string SourcePort {
            get {
                return sourcePort;
            }
            set {
                sourcePort = value;
            }
        }
        public string TargetPort {
            get {
                return targetPort;
            }
            set {
                targetPort = value;
            }
        }
        #endregion Propiedades

        public abstract ConnectingObjectType ConnectingObjectType { get; }

        /// <summary>
        /// Begins with the base rectangle, moves its corner to the first point, then grows it to
        /// take in each later point; the width and height from the base are never shrunk. Example:
        /// with a base size of 90 by 60 and points (10,10) and (200,30), the first point gives
        /// (10,10,90,60), the second lies past Right 100 so Width becomes 190, and the result is
        /// (10,10,190,60). With no points, the base rectangle is returned unchanged.
        /// </summary>
        public override RectangleF GetRectangle() {
            RectangleF rect = base.GetRectangle();
            PointF[] pointsArray = this.Points.ToArray();
            for (int i = 0; i < pointsArray.Length; i++) {
                PointF p = pointsArray[i];
                if (i == 0) {
                    rect.Location = p;
                } else {
                    // A point left of the box moves X and widens the box by the same amount so
                    // that Right stays put, while a point to the right only widens it; the Y
                    // checks below do the same vertically.
                    if (p.X < rect.X) {
                        rect.Width = rect.Right - p.X;
                        rect.X = p.X;
                    } else if (p.X > rect.Right) {
                        rect.Width = p.X - rect.X;
                    }
                    if (p.Y < rect.Y) {
                        rect.Height = rect.Bottom - p.Y;
                        rect.Y = p.Y;
                    } else if (p.Y > rect.Bottom) {
                        rect.Height = p.Y - rect.Y;
                    }
                }
            }
            return rect;
        }
        /// <summary>
        /// Clearing through the Points property creates the list if needed, which lets the loop add
        /// through the points field afterwards; PointF is a struct, so each added point is a
        /// separate value.
        /// </summary>
        public override void CopyFrom(object obj) {
            base.CopyFrom(obj);
            if (obj is ConnectingObject) {
                ConnectingObject prototype = (ConnectingObject)obj;
                this.sourceRef = prototype.sourceRef;
                this.sourcePort = prototype.sourcePort;
                this.targetRef = prototype.targetRef;
                this.targetPort = prototype.targetPort;
                this.Points.Clear();
                foreach (PointF p in prototype.Points) {
                    this.points.Add(p);
                }
            }
        }
    }
}

/*
 * Checks the kind each element reports: an event detail collection's type as details are added, a
 * participant's type from its role, and the fixed type enums each concrete class returns.
 */
using Xunit;

namespace PrireNor.PM.BPMN.Tests {
    public class KindTests {
        [Fact]
        public void EventDetailTypeFollowsTheNumberOfDetails() {
            // Empty gives None, a single detail gives that detail's type, Timer here, and a second
            // detail turns it into Multiple.
            EventDetailCollection details = new EventDetailCollection();
            Assert.Equal(EventDetailType.None, details.EventDetailType);
            details.Add(new TimerEventDetail());
            Assert.Equal(EventDetailType.Timer, details.EventDetailType);
            details.Add(new MessageEventDetail());
            Assert.Equal(EventDetailType.Multiple, details.EventDetailType);
        }

        [Fact]
        public void ParticipantIsARoleOnlyWhenItHasOne() {
            // A participant reports Entity until RoleRef is set, after which it reports Role.
            Participant participant = new Participant();
            Assert.Equal(ParticipantType.Entity, participant.ParticipantType);
            participant.RoleRef = new Role();
            Assert.Equal(ParticipantType.Role, participant.ParticipantType);
        }

        [Fact]
        public void EachClassReportsItsOwnType() {
            // Each concrete task class reports one TaskType, and no two task classes here share a
            // value.
            Assert.Equal(TaskType.User, new UserTask().TaskType);
            Assert.Equal(TaskType.Service, new ServiceTask().TaskType);
            Assert.Equal(TaskType.Receive, new ReceiveTask().TaskType);
            Assert.Equal(TaskType.Send, new SendTask().TaskType);
            Assert.Equal(TaskType.Script, new ScriptTask().TaskType);
            Assert.Equal(TaskType.Manual, new ManualTask().TaskType);
            Assert.Equal(TaskType.Reference, new ReferenceTask().TaskType);
            Assert.Equal(TaskType.None, new NoneTask().TaskType);
            // Classes report at several levels: NoneTask is a Task activity with task type None,
            // and ReusableSubProcess is a SubProcess activity with sub-process type Reusable.
            Assert.Equal(ActivityType.Task, new NoneTask().ActivityType);
            Assert.Equal(ActivityType.SubProcess, new ReusableSubProcess().ActivityType);
            Assert.Equal(SubProcessType.Embedded, new EmbeddedSubProcess().SubProcessType);
            Assert.Equal(SubProcessType.Reusable, new ReusableSubProcess().SubProcessType);
            Assert.Equal(SubProcessType.Reference, new ReferenceSubProcess().SubProcessType);
            Assert.Equal(EventType.Start, new StartEvent().EventType);
            Assert.Equal(EventType.Intermediate, new IntermediateEvent().EventType);
            Assert.Equal(EventType.End, new EndEvent().EventType);
            // Data-based and event-based gateways both report Exclusive; only ExclusiveType tells
            // them apart.
            Assert.Equal(GatewayType.Exclusive, new DataBasedGateway().GatewayType);
            Assert.Equal(GatewayType.Exclusive, new EventBasedGateway().GatewayType);
            Assert.Equal(GatewayType.Inclusive, new InclusiveGateway().GatewayType);
            Assert.Equal(GatewayType.Complex, new ComplexGateway().GatewayType);
            Assert.Equal(GatewayType.Parallel, new ParallelGateway().GatewayType);
            Assert.Equal(ExclusiveType.Data, new DataBasedGateway().ExclusiveType);
            Assert.Equal(ExclusiveType.Event, new EventBasedGateway().ExclusiveType);
            // Connectors, swimlanes and artifacts each report their kind through a separate enum
            // property.
            Assert.Equal(ConnectingObjectType.SequenceFlow, new SequenceFlow().ConnectingObjectType);
            Assert.Equal(ConnectingObjectType.MessageFlow, new MessageFlow().ConnectingObjectType);
            Assert.Equal(ConnectingObjectType.Association, new Association().ConnectingObjectType);
            Assert.Equal(SwimlaneType.Pool, new Pool().SwimlaneType);
            Assert.Equal(SwimlaneType.Lane, new Lane().SwimlaneType);
            Assert.Equal(SwimlaneType.Milestone, new Milestone().SwimlaneType);
            Assert.Equal(ArtifactType.DataObject, new DataObject().ArtifactType);
            Assert.Equal(ArtifactType.Group, new Group().ArtifactType);
            Assert.Equal(ArtifactType.Annotation, new Annotation().ArtifactType);
            // Process reports AdHoc false and AdHocProcess reports true.
            Assert.False(new Process().AdHoc);
            Assert.True(new AdHocProcess().AdHoc);
        }
    }
}

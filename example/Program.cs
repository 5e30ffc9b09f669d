/*
 * Builds a one-pool order diagram with lanes, a milestone, a two-gate gateway, an embedded
 * sub-process holding a task, a flow with waypoints and a diagram group, then prints lookups and
 * listings computed from it. Elements reach the diagram through pool.ProcessRef, pool.Lanes,
 * pool.Milestones and diagram.Groups, so an element held only in a local variable is not found.
 * The last part clones a gateway and a task, switching the static Object.CloneId off around the
 * second clone only.
 */
using System;
using System.Drawing;
using PrireNor.PM.BPMN;
using BpmnObject = PrireNor.PM.BPMN.Object;
using BpmnTask = PrireNor.PM.BPMN.Task;

// Builds a small order-handling diagram and prints what the library works out about it.
class Program {
    /// <summary>
    /// Sets the name and location and hands back the same instance typed as T, so each element is
    /// created, named and placed in one expression.
    /// </summary>
    static T Place<T>(T element, float x, float y, string name) where T : GraphicalElement {
        element.Name = name;
        element.GraphicalProperties.Location = new PointF(x, y);
        return element;
    }

    static void Main() {
        BusinessProcessDiagram diagram = new BusinessProcessDiagram();
        Pool pool = Place(new Pool(), 0, 0, "Orders");
        diagram.Pools.Add(pool);
        Lane sales = Place(new Lane(), 0, 0, "Sales");
        Lane stock = Place(new Lane(), 0, 200, "Stock");
        // Each lane points to the pool and is also added to pool.Lanes; the caller sets both
        // links.
        sales.ParentPool = stock.ParentPool = pool;
        pool.Lanes.Add(sales);
        pool.Lanes.Add(stock);
        Milestone week = Place(new Milestone(), 0, 0, "Week 1");
        week.ParentPool = pool;
        pool.Milestones.Add(week);

        UserTask take = Place(new UserTask(), 40, 60, "Take order");
        DataBasedGateway check = Place(new DataBasedGateway(), 180, 70, "In stock?");
        ServiceTask ship = Place(new ServiceTask(), 300, 60, "Ship");
        EmbeddedSubProcess restock = Place(new EmbeddedSubProcess(), 300, 250, "Restock");
        restock.GraphicalElements.Add(Place(new ManualTask(), 320, 270, "Order parts"));
        SequenceFlow toCheck = Place(new SequenceFlow(), 130, 90, "to check");
        toCheck.SourceRef = take;
        toCheck.TargetRef = check;
        toCheck.Points.Add(new PointF(130, 90));
        toCheck.Points.Add(new PointF(250, 100));
        SequenceFlow toShip = new SequenceFlow();
        SequenceFlow toRestock = new SequenceFlow();
        Gate yes = new Gate();
        yes.OutgoingSequenceFlowRef = toShip;
        Gate no = new Gate();
        no.OutgoingSequenceFlowRef = toRestock;
        check.Gates.Add(yes);
        check.Gates.Add(no);
        check.DefaultGate = no;
        // Only these five become children of the pool's process. Order parts lives inside Restock,
        // so the plain task listing shows Take order and Ship, while the recursive one also
        // reaches Order parts.
        pool.ProcessRef.GraphicalElements.AddRange(new GraphicalElement[] { take, check, ship, restock, toCheck });

        Group front = Place(new Group(), 20, 40, "Front office");
        diagram.Groups.Add(front);
        diagram.FindAddedElements(front);

        Console.WriteLine("By id (string): " + diagram.GetElement(ship.Id.ToString()).Name);
        Console.WriteLine("By id (Object): " + diagram.GetElement(new BpmnObject(restock.Id.ToString())).Name);
        Console.WriteLine("Tasks: " + string.Join(", ", diagram.GetTasks().ConvertAll(t => t.Name)));
        Console.WriteLine("Tasks, recursive: " + string.Join(", ", diagram.GetTasks(true).ConvertAll(t => t.Name)));
        Console.WriteLine("In lane Sales: " + string.Join(", ", sales.GetElements().ConvertAll(e => e.Name)));
        Console.WriteLine("In group: " + string.Join(", ", front.GraphicalElements.ConvertAll(e => e.Name)));
        Console.WriteLine("Flow rectangle: " + toCheck.GetRectangle());

        DataBasedGateway copy = (DataBasedGateway)check.Clone();
        Console.WriteLine("Clone keeps id: " + (copy.Id.CompareTo(check.Id) == 0) + ", default gate is its own: " + copy.Gates.Contains(copy.DefaultGate));
        // CloneId is static, so it is switched back on right after this clone; leaving it off
        // would give later clones new ids.
        BpmnObject.CloneId = false;
        BpmnTask fresh = (BpmnTask)ship.Clone();
        BpmnObject.CloneId = true;
        Console.WriteLine("Clone with CloneId off keeps id: " + (fresh.Id.CompareTo(ship.Id) == 0) + ", name: " + fresh.Name);
    }
}

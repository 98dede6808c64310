// Vehicle switch, cameras and pointers, waypoints, colour picker targets.
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using Xunit;

public class ObjectTests : Stage
{
    /// <summary>
    /// Compares vectors within 1e-3, which absorbs float error in the angles and positions checked
    /// below.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"{expected} != {actual}");

    [Fact]
    public void SwitchVehicleCyclesAndTheCameraFollows()
    {
        VehiclesScript vehicles = null;
        Scene("01", () =>
        {
            vehicles = Fill(Make<VehiclesScript>());
            vehicles.MainCamera.AddComponent<RCCCarCamera>();
            // Vehicle1 is inactive when the scene is built, yet after the first frame it is
            // expected to be the only active vehicle.
            vehicles.Vehicle1.SetActive(false);
        });
        var all = new[] { vehicles.Vehicle1, vehicles.Vehicle2, vehicles.Vehicle3, vehicles.Vehicle4, vehicles.Vehicle5, vehicles.Vehicle6 };
        var camera = vehicles.MainCamera.GetComponent<RCCCarCamera>();
        Host.Frame(0.1f);
        // Seven passes over six vehicles check that switching from the sixth wraps back to the
        // first. Each time exactly one vehicle is active and the car camera follows it.
        for (int i = 0; i <= 6; i++)
        {
            Assert.Equal(new[] { i % 6 }, Enumerable.Range(0, 6).Where(v => all[v].activeSelf));
            Assert.Same(all[i % 6].transform, camera.playerCar);
            vehicles.SwitchVehicle();
        }
    }

    [Fact]
    public void CamerasAndPointersTurn()
    {
        SecondryCameraScript orbit = null;
        CameraMovement look = null;
        CameraNew facing = null;
        ArrowScript arrow = null;
        LockRotation spinner = null;
        Scene("01", () =>
        {
            orbit = Make<SecondryCameraScript>();
            orbit.Target = new GameObject("Target").transform;
            orbit.Target.position = new Vector3(0, 1, 0);
            orbit.transform.position = new Vector3(10, 1, 0);
            look = Make<CameraMovement>();
            facing = Make<CameraNew>();
            facing.transform.parent = new GameObject("Pivot").transform;
            facing.transform.parent.position = new Vector3(5, 0, 0);
            arrow = Make<ArrowScript>();
            arrow.Target = new GameObject("Goal").transform;
            arrow.Target.position = new Vector3(3, 0, 4);
            spinner = Make<LockRotation>();
        });
        InputManager.SetAxis("Camera", "Horizontal", 1);
        InputManager.SetAxis("Camera", "Vertical", 0.5f);
        // Twenty frames of 0.1 s give 2 s of input: horizontal at 1 and vertical at 0.5.
        Host.Frames(20, 0.1f);
        InputManager.SetAxis("Camera", "Horizontal", 0);
        InputManager.SetAxis("Camera", "Vertical", 0);

        // The orbit camera starts 10 units along +x from its target and ends 30° round it at
        // (10·cos30°, 1, −10·sin30°). The look camera ends at 15° pitch and 30° yaw.
        Near(new Vector3(8.6603f, 1, -5), orbit.transform.position);
        Near(new Vector3(15, 30, 0), look.transform.localEulerAngles);
        Near(Vector3.right, facing.transform.forward);
        // (0.6, 0, 0.8) is the direction to the goal at (3, 0, 4) divided by its length, 5.
        Near(new Vector3(0.6f, 0, 0.8f), arrow.transform.forward);
        // The spinner's z angle is expected at 40° after the 2 s, to two decimal places.
        Assert.Equal(40, spinner.transform.localEulerAngles.z, 2);
    }

    [Fact]
    public void WaypointsReverseAndDrawTheirRoute()
    {
        AIWayPoints route = null;
        var points = new[] { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10), new Vector3(0, 0, 10) };
        Scene("01", () =>
        {
            route = Make<AIWayPoints>();
            route.check = true;
            route.waypoints = points.Select(p => { var t = new GameObject("Point").transform; t.position = p; return t; }).ToList();
        });
        Host.Frame(0.1f);
        // With check set, the first frame reverses the waypoint list.
        Assert.Equal(points.Reverse(), route.waypoints.Select(t => t.position));

        // Gizmo drawing puts a translucent cyan sphere at each waypoint in list order. Five lines
        // are expected, among them the closing segment from the last point back to the first.
        route.gameObject.SendMessage("OnDrawGizmos");
        var spheres = Host.Drawn.Where(d => d.shape == "sphere").ToList();
        var lines = Host.Drawn.Where(d => d.shape == "line").Select(d => (d.from, d.to)).ToList();
        Assert.Equal(points.Reverse(), spheres.Select(s => s.from));
        Assert.All(spheres, s => Assert.Equal(new Color(0, 1, 1, 0.3f), s.color));
        Assert.Contains((points[3], points[2]), lines);
        Assert.Contains((points[1], points[0]), lines);
        Assert.Contains((points[0], points[3]), lines);
        Assert.Equal(5, lines.Count);
    }

    [Fact]
    public void ColourTargetsTintTheirOwnCopyAndReport()
    {
        ObjectColor body = null;
        PSColor smoke = null;
        ColorPicker picker = null;
        // One material is shared by both targets. Its colours must still be white at the end,
        // because each target tints its own renderer's material copy.
        var shared = new Material();
        shared.color = new Color(1, 1, 1);
        shared.SetColor("_TintColor", new Color(1, 1, 1));
        Scene("01", () =>
        {
            body = Make<ObjectColor>();
            body.gameObject.AddComponent<MeshRenderer>().sharedMaterial = shared;
            smoke = Make<PSColor>();
            smoke.gameObject.AddComponent<ParticleSystem>();
            smoke.gameObject.AddComponent<Renderer>().sharedMaterial = shared;
            picker = Make<ColorPicker>();
            Make<DemoGUI_ColorPickerDemo>();
        });
        var tint = new Color(0.2f, 0.4f, 0.6f);
        body.gameObject.SendMessage("OnSetColor", tint);
        body.gameObject.SendMessage("OnGetColor", picker);
        Assert.Equal((tint, tint), (body.GetComponent<Renderer>().material.color, picker.reportedColor));
        smoke.gameObject.SendMessage("OnSetColor", Color.red);
        smoke.gameObject.SendMessage("OnGetColor", picker);
        Assert.Equal(Color.red, picker.reportedColor);
        Assert.Equal((new Color(1, 1, 1), new Color(1, 1, 1)), (shared.color, shared.GetColor("_TintColor")));

        // On a 1000-wide screen the demo draws two labels at x 820, 20 pixels apart, in 12-point
        // text; the skin's label font size must still read 0 afterwards.
        Host.SetScreen(1000, 600);
        Host.Frame(0.1f);
        Assert.Equal(new[] { (820f, 10f, 12), (820f, 30f, 12) }, Host.Labels.Select(l => (l.position.x, l.position.y, l.style.fontSize)));
        Assert.Equal(0, GUI.skin.label.fontSize);
    }
}

// The start: plays Unity's part. Builds the scene and prefabs, wires them, runs Awake and Start, then
// turns each input line into a tap or click and prints what the player sees.
using System;
using System.Linq;
using System.Reflection;
using Assets.Common;
using Assets.Data.Models;
using Assets.GameLogic.ActionMenu;
using Assets.GameLogic.Actions;
using Assets.GameLogic.Components;
using Assets.GameLogic.InfoMessages;
using Assets.GameLogic.Resources;
using Assets.GameLogic.Upgrading;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Keeps the objects that Run and State need after setup; input reaches game code only through
/// calls Unity would make: menu methods, Button.onClick, tap recognizers and OnGUI.
/// </summary>
public class Game
{
    const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    readonly ActionsMenuManager menu;
    readonly SlideInOutMenu slideMenu;
    readonly RectTransform actionList;
    readonly GatheredResources resources;
    readonly GameObject planet;
    readonly Health crystal;
    readonly MenuBase pay;

    public static void Main()
    {
        var game = new Game(1000, 1000, 1000);
        Console.WriteLine(game.State());
        // Stops when ReadLine returns null at end of input; the first state is printed before any
        // command.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(game.Run(line));
    }

    // Loads a new scene in place of the old one.
    public Game(int gold, int titanium, int wood)
    {
        // Both lists are static, so they are emptied first, or objects from an earlier Game would
        // stay live.
        GameObject.scene.Clear();
        TouchKit.gestureRecognizers.Clear();
        // AddComponent runs Awake at once, so StartingProgress is already parsed when this line
        // returns.
        new GameObject("GameProgressData").AddComponent<GameProgressData>();
        new GameObject("TowerUpgradeManager") { tag = "TowerUpgradeManager" }.AddComponent<TowerUpgradeManager>();
        // The fields are set after Awake has run; a misspelled field name makes GetField return
        // null and SetValue throw.
        resources = Wire(new GameObject("GatheredResources").AddComponent<GatheredResources>(), ("gold", gold), ("titanium", titanium), ("wood", wood));

        planet = new GameObject("Planet"); // a tetrahedron
        // Four triangles, 12 indices, so build accepts 0 to 3; the vertices sum to the origin, so
        // each face's corner sum points outward.
        planet.AddComponent<MeshCollider>().sharedMesh = new Mesh
        {
            vertices = new[] { new Vector3(1, 1, 1), new Vector3(1, -1, -1), new Vector3(-1, 1, -1), new Vector3(-1, -1, 1) },
            triangles = new[] { 0, 1, 2, 0, 3, 1, 0, 2, 3, 1, 3, 2 },
        };
        crystal = new GameObject("Crystal").AddComponent<Health>();
        Wire(crystal.gameObject.AddComponent<CrystalActionMenuData>(), ("healthComponent", crystal));

        // Template button; State finds Level, Container and the texts inside it by these names, so
        // renaming one breaks State.
        var button = new GameObject("ActionButton").AddComponent<Button>().transform;
        TextChild(button, "Level");
        var container = TextChild(button, "Container");
        foreach (var name in new[] { "Title", "GoldText", "TitaniumText", "WoodText" })
            TextChild(container, name);
        slideMenu = new GameObject("ActionsMenu").AddComponent<SlideInOutMenu>();
        actionList = new GameObject("ActionList").AddComponent<RectTransform>();
        menu = Wire(new GameObject("ActionsMenuManager").AddComponent<ActionsMenuManager>(),
            ("actionsGameMenu", slideMenu), ("actionButton", button), ("actionList", actionList), ("gatheredResources", resources));

        TowerPrefab<CannonTowerActionMenuData, ExplosionRadius>("CannonTower", "explosionRadius");
        TowerPrefab<BouncerTowerActionMenuData, BounceCount>("BouncerTower", "bounceCount");
        TowerPrefab<EmpTowerActionMenuData, Silence>("EmpTower", "silence");
        pay = new GameObject("Pay").AddComponent<Pay>();

        // ToArray snapshots the scene, since a Start that creates objects would change the list
        // mid-loop; the prefabs are in the scene too and also get Start.
        foreach (var gameObject in GameObject.scene.ToArray())
            gameObject.SendMessage("Start");
    }

    public string Run(string line)
    {
        // The added space makes Split always give two parts: tap gives tap and an empty argument,
        // and press 2 gives argument 2.
        var words = (line.Trim() + " ").Split(' ', 2);
        var argument = words[1].Trim();
        // Non-integers become -1, which every numeric guard below rejects.
        var number = int.TryParse(argument, out var parsed) ? parsed : -1;
        // Captured before the command runs, so numbers refer to the lists shown in the previous
        // state.
        var buttons = actionList.Cast<Transform>().ToList();
        var listed = Listed();
        switch (words[0])
        {
            case "build" when number >= 0 && number < planet.GetComponent<MeshCollider>().sharedMesh.triangles.Length / 3:
                menu.ShowBuildMenu(Tap(number), planet.transform);
                break;
            case "select" when number >= 1 && number <= listed.Length:
                menu.ShowActionsMenu(listed[number - 1]);
                break;
            case "press" when slideMenu.IsMenuVisible && number >= 1 && number <= buttons.Count:
                buttons[number - 1].GetComponent<Button>().onClick.Invoke();
                break;
            // Fires every recognizer; tap ui first marks the pointer as over UI, and a plain tap
            // clears that mark.
            case "tap" when argument == "" || argument == "ui":
                EventSystem.current.pointerOverUI = argument == "ui";
                TouchKit.gestureRecognizers.ForEach(recognizer => recognizer.Recognize());
                break;
            case "hit" when number >= 0:
                // No lower limit here: 10 hit by 15 gives -5.
                crystal.CurrentHealth -= number;
                break;
            case "pay":
                // Types the product by the field's label and presses the button by its text for
                // one OnGUI pass; clearing pressed stops later passes from paying again.
                GUILayout.typed["Product: "] = argument;
                GUILayout.pressed = "Call Pay";
                pay.gameObject.SendMessage("OnGUI");
                GUILayout.pressed = null;
                break;
            default:
                return "not there: " + line;
        }
        return State();
    }

    /// <summary>
    /// Prints the menu flag, each button's level and texts, the resource fields, the last toast and
    /// pay reply, then every listed object.
    /// </summary>
    private string State()
    {
        var state = "menu: " + (slideMenu.IsMenuVisible ? "shown" : "hidden");
        var number = 0;
        foreach (Transform button in actionList)
            state += $"\n  button {++number}: Level {button.Find("Level").GetComponent<Text>().text}, "
                + string.Join(", ", button.Find("Container").Cast<Transform>().Select(text => text.gameObject.name + " " + text.GetComponent<Text>().text));
        state += "\n" + Describe(resources) + "\ntoast: " + InfoMessageFactory.LastToast + "\npay: " + pay.LastResponse;
        number = 0;
        foreach (var listed in Listed())
            state += $"\n  object {++number}: {listed.name} at {listed.transform.position} up {listed.transform.rotation * Vector3.up}: "
                + string.Join(", ", listed.GetComponents<MonoBehaviour>().Where(c => c.GetType().Namespace == typeof(Health).Namespace).Select(Describe));
        return state;
    }

    /// <summary>
    /// Planet children in transform order, then the crystal; select numbers index this array.
    /// </summary>
    private GameObject[] Listed() => planet.transform.Cast<Transform>().Select(child => child.gameObject).Append(crystal.gameObject).ToArray();

    // A tap on a triangle, between its centre and its first corner.
    private RaycastHit Tap(int triangle)
    {
        var collider = planet.GetComponent<MeshCollider>();
        var corners = Enumerable.Range(0, 3).Select(i => collider.sharedMesh.vertices[collider.sharedMesh.triangles[triangle * 3 + i]]).ToArray();
        // Triangle 0 has corners (1,1,1), (1,-1,-1) and (-1,1,-1), giving point (0.5,0.5,0) and a
        // normal of about (0.58,0.58,-0.58).
        return new RaycastHit { point = (corners[0] * 2 + corners[1] + corners[2]) / 4, normal = (corners[0] + corners[1] + corners[2]).normalized, triangleIndex = triangle, collider = collider };
    }

    /// <summary>
    /// Lists only fields declared on the component's own type, e.g. Health MaxHealth=10
    /// CurrentHealth=-5.
    /// </summary>
    private static string Describe(Component component) => component.GetType().Name + " " + string.Join(" ",
        component.GetType().GetFields(AnyInstance | BindingFlags.DeclaredOnly).Select(field => field.Name + "=" + field.GetValue(component)));

    /// <summary>
    /// Fields are looked up on T, the argument's static type, so private fields of its base classes
    /// are not found.
    /// </summary>
    private static T Wire<T>(T component, params (string field, object value)[] values)
    {
        foreach (var (field, value) in values)
            typeof(T).GetField(field, AnyInstance).SetValue(component, value);
        return component;
    }

    private static Transform TextChild(Transform parent, string name)
    {
        var child = new GameObject(name).AddComponent<Text>().transform;
        child.SetParent(parent, false);
        return child;
    }

    /// <summary>
    /// Each tower gets Damage, RangeData, AttackSpeed and a stat of its own, wired into TMenuData
    /// by field name, and is stored under BuildingPrefabs/ plus its name.
    /// </summary>
    private static void TowerPrefab<TMenuData, TStat>(string name, string statField) where TMenuData : MonoBehaviour, new() where TStat : MonoBehaviour, new()
    {
        var tower = new GameObject(name);
        Wire(tower.AddComponent<TMenuData>(), ("damage", tower.AddComponent<Damage>()), ("range", tower.AddComponent<RangeData>()),
            ("attackSpeed", tower.AddComponent<AttackSpeed>()), (statField, tower.AddComponent<TStat>()));
        Resources.prefabs["BuildingPrefabs/" + name] = tower;
    }
}

// Does the host's part: builds each scene that the scripts load, from the real scripts, objects in the scene's order.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ties each scene name to a builder that Engine runs when that scene loads. Each builder creates
/// named objects in a fixed order, giving each its script plus the Rigidbody or Button that the
/// scripts and the click command look up. GardScene also fills the prefab fields of mobGenerater
/// with objects taken out of the scene. ClearScene and OverScene share one builder.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Register("GameScene", () =>
        {
            Make<GameLeader>("GameLeader");
            Make<GameBehavior>("GameManager");
            Make<DiceRoller>("dice").gameObject.AddComponent<Rigidbody>();
            Make<dice2>("dice2").gameObject.AddComponent<Rigidbody>();
            Make<dice3>("dice3").gameObject.AddComponent<Rigidbody>();
            Make<CatchPlate>("plate").gameObject.AddComponent<Rigidbody>();
            Make<button1>("AttackButton").gameObject.AddComponent<Button>();
            Make<DownButton>("DownButton").gameObject.AddComponent<Button>();
            Make<JumpButton>("JumpButton").gameObject.AddComponent<Button>();
            Make<retrunButton>("ReturnButton").gameObject.AddComponent<Button>();
            Make<pozeButton>("PozeButton").gameObject.AddComponent<Button>();
        });
        Engine.Register("GardScene", () =>
        {
            Make<GameChamder>("GameChamder");
            mobGenerater mobs = Make<mobGenerater>("mobGenerater");
            // Gets no script, only a position.
            new GameObject("kore").transform.position = new Vector3(1f, 3.2f, 0f);
            Make<SpinningHitter>("hitter");
            Make<gartsub>("gartsub");
            // Same name as in GameScene, but with a different script.
            Make<poze2Button>("PozeButton").gameObject.AddComponent<Button>();
            mobs.Chaser1Prefab = Prefab<Chaser1>("Chaser1");
            mobs.Chaser2Prefab = Prefab<Chaser2>("Chaser2");
            mobs.Chaser3Prefab = Prefab<Chaser3>("Chaser3");
            mobs.Chaser4Prefab = Prefab<Chaser4>("Chaser4");
            mobs.Chaser5Prefab = Prefab<Chaser5>("Chaser5");
            mobs.Chaser6Prefab = Prefab<Chaser6>("Chaser6");
            mobs.Chaser7Prefab = Prefab<Chaser7>("Chaser7");
            mobs.Chaser8Prefab = Prefab<Chaser8>("Chaser8");
        });
        foreach (string menu in new[] { "ClearScene", "OverScene" })
        {
            Engine.Register(menu, () =>
            {
                Make<ResetButton>("ResetButton").gameObject.AddComponent<Button>();
                Make<QuitButton>("QuitButton").gameObject.AddComponent<Button>();
            });
        }
        // Their scripts are not among the game's files.
        Engine.Register("StartScene", () => { });
        // These builders add no objects.
        Engine.Register("PozeScene", () => { });
    }

    static T Make<T>(string name) where T : Component, new()
    {
        // The GameObject constructor adds the object to Engine.Scene, so objects enter the scene
        // in call order.
        return new GameObject(name).AddComponent<T>();
    }

    // A prefab lies outside the scene until mobGenerater copies it in.
    static GameObject Prefab<T>(string name) where T : Component, new()
    {
        GameObject prefab = Make<T>(name).gameObject;
        // Being out of Engine.Scene, it is not found by GameObject.Find under "Chaser1"; copies
        // made by Instantiate are named "Chaser1(Clone)".
        Engine.Scene.Remove(prefab);
        return prefab;
    }
}

/*
 * Builds a fresh level scene on each construction: the engine's objects and pending waits are
 * cleared, every object is made with its tag and one component, and the extra objects each
 * component refers to are made, most of them hidden, and assigned to it. The fields keep those
 * components for callers to drive and inspect.
 */
using UnityEngine;
using UnityEngine.UI;

// The level's scene, as its scene file would hold it; Enter, Collide and Play do physics' and time's part.
public class Level
{
    public activate_car car;
    public Player_Health player;
    public Collider cube;
    public Level_Complete finish;
    public Player_Damage bullet;
    public enemy_health opponent;
    public activate_locking zone;
    public speedup speed;

    public Level()
    {
        // Clearing first keeps objects from an earlier Level, such as another test's, out of later
        // lookups.
        Engine.NewScene();
        car = Add<activate_car>("PlayerCars");
        car.PlayerCars = car.gameObject;
        // The three cars start hidden and become children 0 to 2 in creation order.
        for (int i = 0; i < 3; i++) Inactive("Car" + i).transform.SetParent(car.PlayerCars.transform);
        player = Add<Player_Health>("PlayerCar", "Player");
        player.gameObject.AddComponent<Collider>();
        player.RCC_Canvas = new GameObject("RCC_Canvas");
        player.LevelFail = Inactive("LevelFail");
        player.LevelFail2 = Inactive("LevelFail2");
        player.ReviveText = Inactive("ReviveText");
        player.blasteffect = Inactive("blasteffect");
        player.health_image = Add<Image>("health_image");
        cube = Add<Collider>("PlayerCube");
        finish = Add<Level_Complete>("Finish");
        finish.LevelComplete = Inactive("LevelComplete");
        // One canvas object is shared by both components.
        finish.RCC_Canvas = player.RCC_Canvas;
        bullet = Add<Player_Damage>("Bullet");
        opponent = Add<enemy_health>("Opponent", "Opponent");
        opponent.gameObject.AddComponent<Collider>();
        zone = Add<activate_locking>("LockZone");
        zone.lock_image = Inactive("lock_image");
        zone.aim = Inactive("aim");
        Add<lock_target>("LockTarget");
        speed = Add<speedup>("SpeedUp");
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

    static GameObject Inactive(string name)
    {
        var screen = new GameObject(name);
        screen.SetActive(false);
        return screen;
    }

    public void Enter(Component trigger, Component other) => trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

    public void Collide(Component body, Component other) => body.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject });

    public void Play(float seconds)
    {
        // Starting at 0.05 keeps the frame count at seconds divided by 0.1 despite float error:
        // Play(1.1f) runs eleven frames and Play(0.1f) runs one.
        for (float time = 0.05f; time < seconds; time += 0.1f) Engine.Frame(0.1f);
    }
}

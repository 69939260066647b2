using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as a player would: the example's scenes or a small one, frames, keys and clicks.
static class Juego
{
    public static void Nuevo(params (string clave, int valor)[] guardado)
    {
        // Releasing every key and running one frame before the second reset keeps a key held in an
        // earlier test from counting.
        Engine.Reset();
        foreach (KeyCode tecla in System.Enum.GetValues(typeof(KeyCode))) Input.Release(tecla);
        Engine.Frame();
        Engine.Reset();
        // At 1/60 s, 60 frames in a test make one second.
        Time.deltaTime = 1f / 60;
        PlayerPrefs.DeleteAll();
        // the statics as a fresh start of the game has them
        InteractRecords.stop = FateSpecialElection.SpecialConfirm = DeleteData.Borrar = false;
        ControladorDeCamara.maxScore = 0;
        Objetos(false);
        foreach (var (clave, valor) in guardado) PlayerPrefs.SetInt(clave, valor);
        Scenes.Register();
    }

    /// <summary>
    /// Sets every item flag at once, on or off.
    /// </summary>
    public static void Objetos(bool valor) =>
        BoostItem.boost = WaterChangeItem.waterChange = ExcavaDrillItem.excavaDrill = IronBootsItem.ironBoots = FluteItem.flute = ArmorItem.armor =
        WingsItem.wings = AmuletItem.amulet = RoseItem.rose = ShovelItem.shovel = PearlItem.pearl = CanteenItem.canteen = valor;

    public static void Escena(int indice)
    {
        // Two frames let the loaded scene's scripts start and update once.
        SceneManager.LoadScene(indice);
        Cuadros(2);
    }

    public static void Cuadros(int n)
    {
        for (int i = 0; i < n; i++) Engine.Frame();
    }

    /// <summary>
    /// The key stays down for the given frames, then one more frame runs with it up.
    /// </summary>
    public static void Tecla(KeyCode tecla, int cuadros = 1)
    {
        Input.Press(tecla);
        Cuadros(cuadros);
        Input.Release(tecla);
        Cuadros(1);
    }

    public static void Clic(string boton)
    {
        // Throws when no button of that name is on screen.
        Object.FindObjectsOfType<Button>().First(b => b.name == boton).onClick.Invoke();
        Cuadros(1);
    }

    // The text shown under that name, or null when none is on screen.
    public static string Texto(string nombre) => Object.FindObjectsOfType<Text>().FirstOrDefault(t => t.name == nombre)?.text;

    /// <summary>
    /// Null when no object of that type exists.
    /// </summary>
    public static T Uno<T>() where T : Object => Object.FindObjectOfType<T>();

    public static int Actual => SceneManager.GetActiveScene().buildIndex;

    // Something the survivor can run into, tagged as the scripts tell it apart.
    public static GameObject Cosa(string tag, float x, float y, float ancho = 1) => Scenes.Obj(tag, null, x, y, tag, true, ancho, 1);

    // The survivor of the run scene, started by GameDunnePhaseManager, with what his script reads.
    public static Player_SurvivorStats Superviviente()
    {
        // The run scene's survivor is placed at the origin and started over two frames.
        var cuerpo = Scenes.Obj("Superviviente", null, 0, 0, "Player", false, 1, 1);
        Scenes.Add<GameDunnePhaseManager>("Dias").Controller1 = cuerpo;
        cuerpo.AddComponent<Rigidbody2D>();
        cuerpo.AddComponent<Animator>();
        var p = cuerpo.AddComponent<Player_SurvivorStats>();
        p.spR = cuerpo.AddComponent<SpriteRenderer>();
        p.waterBar = Scenes.Add<WaterBar>("Barra");
        p.waterBar.slider = p.waterBar.gameObject.AddComponent<Slider>();
        p.barra = Scenes.Obj("Extra", active: false);
        p.coins = Scenes.Add<Text>("Monedas");
        p.sonidoGolpe = p.sonidoGolpe2 = p.sonidoRoca = p.sonidoAgua = Scenes.Prefab(Scenes.Obj("Sonido"));
        Cuadros(2);
        return p;
    }
}

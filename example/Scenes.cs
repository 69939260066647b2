// The host's scenes, built in code as the Unity scenes would be: the project's components, the fields they read, the buttons wired.
// No art: a blank Sprite where one is read.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// One Sprite shared by every sprite array built below.
    /// </summary>
    static readonly Sprite blank = new Sprite();

    /// <summary>
    /// Build index to scene builder: 0 intro, 1 menu, 2 bunker, 3 run.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, IntroScene);
        SceneManager.Register(1, MenuScene);
        SceneManager.Register(2, BunkerScene);
        SceneManager.Register(3, RunScene);
    }

    // An object under a parent at a local offset, with a box collider of w x h when w is given.
    public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, string tag = "Untagged", bool active = true, float w = 0, float h = 0)
    {
        var go = new GameObject(name) { tag = tag };
        // The offset is set after parenting, so x and y are relative to the parent. With no parent
        // they are world coordinates.
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        // h is read only when w is positive. Objects with w of 0 get no collider.
        if (w > 0) go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component => Obj(name, parent).AddComponent<T>();

    public static Text Label(string name, Transform parent, string text = "", bool active = true)
    {
        var label = Obj(name, parent, active: active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static Button Btn(string name, Transform parent, params UnityAction[] clicks)
    {
        var button = Add<Button>(name, parent);
        foreach (var click in clicks) button.onClick.AddListener(click);
        return button;
    }

    public static GameObject Prefab(GameObject go)
    {
        // Flags the object in place and hands it back, so it can wrap an Obj(...) call.
        go.isPrefab = true;
        return go;
    }

    static void MenuScene()
    {
        var canvas = Obj("Canvas").transform;
        var menu = Add<MainMenu>("Menu");
        var data = Add<DeleteData>("Datos");
        Btn("Jugar", canvas, menu.EmpezarJuego);
        Btn("Salir", canvas, menu.CerrarJuego);
        var session = Add<NewSessionGame>("NuevaSesion");
        // Both session panels start hidden. The buttons are children, so hiding a panel hides its
        // button too.
        session.showA = Label("Bienvenida", canvas, "Es tu primer dia en las dunas.", false).gameObject;
        session.A = Btn("Comenzar", session.showA.transform, data.OnlyThisTime, menu.EmpezarJuego);
        session.showB = Label("Regreso", canvas, "Bienvenido de nuevo.", false).gameObject;
        session.B = Btn("Continuar", session.showB.transform, menu.EmpezarJuego);
        var swapper = Add<controlSwapper>("Controles");
        swapper.arrows = Label("Flechas", canvas, "Controles: flechas").gameObject;
        swapper.letters = Label("Letras", canvas, "Controles: WASD").gameObject;
        Btn("CambiarControles", canvas, swapper.swap);
        var volume = Add<volumenControl>("Volumen");
        volume.slider = Add<Slider>("SliderVolumen", canvas);
        volume.slider.onValueChanged.AddListener(volume.cambioSlider);
        volume.mute = Add<Image>("Silencio", canvas);
        var resolution = Add<Resoluciones>("Resoluciones");
        resolution.resolutionText = Label("Resolucion", canvas);
        // Each step runs its handler first, then resoluciones.
        Btn("Siguiente", canvas, resolution.siguienteResolucion, resolution.resoluciones);
        Btn("Anterior", canvas, resolution.anteriorResolucion, resolution.resoluciones);
        Btn("Aplicar", canvas, resolution.aplicarCambios);
        Btn("PantallaCompleta", canvas, resolution.pantallaCompletaFuncion);
        Btn("BorrarDatos", canvas, data.BorrarDatos);
        Add<Default>("Default");
        Add<GetAudio>("Audio");
        var selector = Add<CharacterSelector>("Personajes");
        Btn("Superviviente", canvas, selector.survivorPick);
        Btn("Monje", canvas, selector.monkPick);
        Btn("Carronero", canvas, selector.scavengerPick);
    }

    static void IntroScene()
    {
        Add<IntroVIdeo>("IntroVideo");
        Label("Video", null, "(video de la intro: espacio para seguir)");
    }

    static void BunkerScene()
    {
        var canvas = Obj("Canvas").transform;
        // The "Player" tag is what the OnTriggerEnter2D checks in the pickups and hazards match
        // on.
        var player = Obj("Superviviente", null, 0, 0, "Player", true, 1, 1);
        var walker = player.AddComponent<JugadorEnMenu>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        walker.spR = player.AddComponent<SpriteRenderer>();
        var cam = Add<ControladorCamaraMenu>("Camara");
        cam.gameObject.AddComponent<Camera>();
        cam.jugadorEnMenu = player.transform;
        cam.jugador = player;
        // The room spans 30 x 16 around the origin.
        cam.room = Obj("Cuarto", null, 0, 0, "Untagged", true, 30, 16).transform;
        Obj("Salida", null, -10, 0, "Interaccion", true, 2, 2);

        var hud = Obj("Juego", canvas).transform;
        Add<DayCount>("ContadorDeDias", hud).daySave = Label("Dia", hud);
        var coins = Obj("Monedas", canvas).transform;
        Add<coinCounter>("ContadorDeMonedas", coins).coinSave = Label("Monedas", coins);
        var intro = Add<IntroCommand>("Intro");
        intro.game = hud.gameObject;
        intro.coins = coins.gameObject;
        intro.omitir = Label("Omitir", canvas, "Espacio para omitir", false).gameObject;
        intro.video = Label("Video", canvas, "(video de la intro)", false).gameObject;

        var pause = Add<MenuTrigger>("MenuPausa");
        pause.interfaz = Label("Pausa", canvas, "Pausa", false).gameObject;
        // openCloseViewer runs before the pause panel is hidden.
        pause.resumeButton = Btn("Reanudar", pause.interfaz.transform, pause.openCloseViewer, () => pause.interfaz.SetActive(false));
        pause.extraInterface1 = Label("Opciones", canvas, "Opciones", false).gameObject;
        pause.extraInterface2 = Label("Ayuda", canvas, "Ayuda", false).gameObject;
        pause.extraInterface3 = Label("Sonido", canvas, "Sonido", false).gameObject;
        pause.extraInterface4 = Label("IrAlMenu", canvas, "Ir al menu", false).gameObject;
        Btn("AbrirOpciones", pause.interfaz.transform, () => pause.extraInterface1.SetActive(true));
        var toMenu = Add<VolverAlMenu>("VolverAlMenu");
        Btn("Volver", pause.interfaz.transform, toMenu.voverAlMenu);
        Btn("AbrirAyuda", pause.interfaz.transform, () => pause.extraInterface2.SetActive(true), () => pause.interfaz.SetActive(false));
        // Back sits on the help panel itself. datos is that panel and interfaces is the pause
        // panel it returns to.
        var help = pause.extraInterface2.AddComponent<Back>();
        help.datos = pause.extraInterface2;
        help.interfaces = pause.interfaz;

        var npc = Obj("Viejo", null, 4, 0, "NPC", true, 2, 2).AddComponent<Interactable>();
        npc.interactuable = Label("HablarViejo", canvas, "Espacio para hablar", false).gameObject;
        npc.dialogo = new[]
        {
            new Dialogos { nombre = "Viejo del bunker", sentences = new[] { "Bienvenido al bunker.", "Afuera solo hay dunas y sed." } },
            new Dialogos { nombre = "Viejo del bunker", sentences = new[] { "Recoge el agua del camino.", "Y cuidado con las rocas." } },
        };
        var talk = Add<InteractionManager>("Dialogos");
        talk.cajaDeDialogo = Obj("CajaDeDialogo", canvas);
        talk.nombreText = Label("Nombre", talk.cajaDeDialogo.transform);
        talk.dialogoText = Label("Dialogo", talk.cajaDeDialogo.transform);
        talk.continuar = Btn("SiguienteOracion", talk.cajaDeDialogo.transform, talk.siguienteOracion);

        var saguaro = Obj("Saguaro", null, -4, 0, "NPC", true, 2, 2).AddComponent<GameStart>();
        saguaro.interactText = Label("HablarSaguaro", canvas, "Espacio para hablar con Saguaro", false).gameObject;
        saguaro.interaction = Label("Saguaro", canvas, "El desierto te espera.", false).gameObject;
        saguaro.comenzarLaRun = Label("ComenzarLaRun", canvas, "Comenzar la run", false).gameObject;
        saguaro.gameButton = Btn("Correr", saguaro.comenzarLaRun.transform, Add<IniciarRun>("IniciarRun").comenzarRun);

        // Shop ids are 1, 2 and 4, priced 10, 20 and 15.
        Add<Shop>("Tienda").ofert = new[] { Offer("Impulso", 1, 10), Offer("Armadura", 2, 20), Offer("Cantimplora", 4, 15) };

        var records = Obj("Records", null, 0, -4, "Untagged", true, 2, 2);
        var board = records.AddComponent<InteractRecords>();
        board.interactText = Label("VerRecords", canvas, "Espacio para ver los records", false).gameObject;
        board.interaction = Obj("PanelRecords", canvas);
        var panel = board.interaction.transform;
        board.move = Btn("PaginaSiguiente", panel, board.nxt);
        board.back = Btn("PaginaAnterior", panel, board.prev);
        Btn("CerrarRecords", panel, board.stopEnd, () => board.interaction.SetActive(false));
        records.AddComponent<Highscore>().ScoreText = Label("Record", panel);
        var table = records.AddComponent<Leaderboard>();
        var names = new[] { "Camello veloz", "Nomada", "Saguaro", "Viejo del bunker", "Lagartija" };
        // Seven record slots, but only the first five get a name and a score. Scores run 500, 400,
        // 300, 200, 100. Slots 5 and 6 keep their defaults.
        table.leaderB = Enumerable.Range(0, 7).Select(i => Add<RunnerRecord>("Corredor" + i, panel)).ToArray();
        for (int i = 0; i < 5; i++) { table.leaderB[i].Nombre = names[i]; table.leaderB[i].record = 500 - 100 * i; }
        // Five name and five score labels, matching the five filled slots.
        table.Name = Enumerable.Range(1, 5).Select(i => Label("Nombre" + i, panel)).ToArray();
        table.Records = Enumerable.Range(1, 5).Select(i => Label("Puntos" + i, panel)).ToArray();
        var stats = records.AddComponent<Stats>();
        stats.MHLoss = Label("CaidasMenores", panel);
        stats.NWLoss = Label("CaidasSinAgua", panel);
        stats.BHLoss = Label("CaidasRocas", panel);
        stats.NSLoss = Label("CaidasArena", panel);
        stats.wCont = Label("Botellas", panel);
        stats.record = Label("Mejor", panel);
        stats.totalLoss = Label("CaidasTotales", panel);

        var credits = Obj("Creditos", null, 8, 4, "NPC", true, 2, 2).AddComponent<Credits>();
        credits.interactuable = Label("VerCreditos", canvas, "Espacio para ver los creditos", false).gameObject;
        credits.greetings = Label("Agradecimientos", canvas, "Corredor de dunas El Superviviente. Gracias por jugar.", false).gameObject;

        var nomad = Obj("Nomada", null, -8, -3, "NPC", true, 2, 2).AddComponent<Interacciones>();
        nomad.interactText = Label("HablarNomada", canvas, "Espacio para hablar con la nomada", false).gameObject;
        nomad.interaction = Label("Nomada", canvas, "Las dunas cambian de lugar cada noche.", false).gameObject;

        var door = Obj("PuertaDelMenu", null, 8, -3, "Untagged", true, 2, 2).AddComponent<MenuStuff>();
        door.interactText = Label("VerPuerta", canvas, "Espacio para revisar la puerta", false).gameObject;
        door.interaction = Label("Puerta", canvas, "Una puerta hacia el menu principal.", false).gameObject;
        // The door opens the same panel as the pause menu's "Ir al menu", so both routes end at
        // one panel.
        door.irAlMenu = pause.extraInterface4;
        Btn("IrAlMenuPrincipal", door.irAlMenu.transform, toMenu.voverAlMenu);

        // Seven event panels, all hidden. Index 0 is "Sin visitas" and index i is "Visita i".
        Add<EventManager>("Eventos").eventGallery = Enumerable.Range(0, 7)
            .Select(i => Label("Evento" + i, canvas, i == 0 ? "Sin visitas" : "Visita " + i + ": un camello llega al bunker", false).gameObject).ToArray();
    }

    // A shop offer: its buy box is its own, so that the clone's buttons call the clone.
    static GameObject Offer(string name, int id, float price)
    {
        var offer = Prefab(Obj(name, null, 0, 4, "Untagged", true, 2, 2));
        var item = offer.AddComponent<ShopItem>();
        item.ID = id;
        item.price = price;
        item.spR = offer.AddComponent<SpriteRenderer>();
        item.states = new[] { blank, blank };
        // The buy box starts hidden and is a child of the offer. Its button listeners capture this
        // item.
        item.buyUI = Obj("CajaDeCompra", offer.transform, active: false);
        item.priceUI = Label("Precio", item.buyUI.transform);
        item.interact = Btn("Comprar", item.buyUI.transform, item.comprar);
        Btn("No", item.buyUI.transform, item.no, () => item.buyUI.SetActive(false));
        return offer;
    }

    static void RunScene()
    {
        var canvas = Obj("Canvas").transform;
        var days = Add<GameDunnePhaseManager>("Dias");
        // The survivor starts inactive. It is reached through days.Controller1.
        var survivor = Obj("Superviviente", null, 0, 0, "Player", false, 1, 1);
        days.Controller1 = survivor;
        survivor.AddComponent<Rigidbody2D>();
        survivor.AddComponent<Animator>();
        survivor.AddComponent<WaterRecollector>();
        var stats = survivor.AddComponent<Player_SurvivorStats>();
        stats.spR = survivor.AddComponent<SpriteRenderer>();
        stats.waterBar = Add<WaterBar>("BarraDeAgua", canvas);
        stats.waterBar.slider = stats.waterBar.gameObject.AddComponent<Slider>();
        stats.barra = Obj("BarraExtra", canvas, active: false);
        stats.sonidoGolpe = Prefab(Obj("Golpe"));
        stats.sonidoGolpe2 = Prefab(Obj("Golpe2"));
        stats.sonidoRoca = Prefab(Obj("Roca"));
        stats.sonidoAgua = Prefab(Obj("Agua"));
        stats.sonidoCansancio = Prefab(Obj("Cansancio"));
        var camera = Obj("Camara", null, 5, 0).AddComponent<Camera>();
        var distance = Add<DistanceInterface>("Distancia");
        distance.metersInterface = Label("Metros", canvas);
        distance.character = survivor;
        var back = Add<BottonReturn>("Regreso");
        back.character = survivor;

        var level = Add<ControladorDeCamara>("Nivel");
        level.jugador = survivor;
        level.camaraDeJuego = camera;
        level.p = stats;
        level.loseScreen = Obj("PantallaDerrota", canvas);
        level.loseScreenText = Label("Recorrido", level.loseScreen.transform);
        stats.coins = Label("MonedasGanadas", level.loseScreen.transform);
        // The four handlers run in this order, so volverAlBunker comes after the stats, day and
        // event updates.
        level.loseButton = Btn("VolverAlBunker", level.loseScreen.transform, stats.finPartida, days.dayChronicles, Add<EventsChanger>("Eventos").change, back.volverAlBunker);
        Btn("Reiniciar", level.loseScreen.transform, back.reiniciar);

        var background = Add<Scrolling>("Fondo");
        // The background sprite is 40 x 12. parallaxEffect 0.5 is read by Scrolling.
        background.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(40, 12);
        background.cam = camera.gameObject;
        background.parallaxEffect = 0.5f;
        Add<skyMovement>("Cielo").Xmovement = 0.01f;

        // Twelve pickups. ItemHummock picks one index from 0 to 11.
        var pickups = new GameObject[]
        {
            Pickup<BoostItem>(), Pickup<WaterChangeItem>(), Pickup<ExcavaDrillItem>(), Pickup<IronBootsItem>(), Pickup<FluteItem>(),
            Pickup<ArmorItem>(), Pickup<WingsItem>(), Pickup<AmuletItem>(), Pickup<RoseItem>(), Pickup<ShovelItem>(), Pickup<PearlItem>(), Pickup<CanteenItem>(),
        };
        var start = Phase("Inicio");
        var basic = Phase("Basica", Water(-5, 4), Rock(5, 4), Tumbleweed(8, -4));
        // The "Barrera" at x -10, 12 tall, spans the full height of the phase.
        var desert = Phase("Desierto", Cactus(0, 0), Scorpion(5, -4), Obj("Brea", null, 6, 4, "SlowObstacle", true, 2, 1), Geyser(-4, 4), Obj("Barrera", null, -10, 0, "Barrera", true, 1, 12));
        var dunes = Phase("Dunas", Obj("ArenaMovediza", null, 0, -4, "MoveSands", true, 4, 1), Mound(-6, 0, pickups), Hole(4, 4), Serpent(6, 0), Rock(9, 0), Obj("BarreraA", null, 0, 2.5f, "BarreraA", true, 20, 0.5f), Obj("BarreraB", null, 0, -2.5f, "BarreraB", true, 20, 0.5f), Obj("Barrera", null, -10, 0, "Barrera", true, 1, 12));
        var oasis = Phase("Oasis", Water(-6, 0), Water(0, 4), Water(6, -4));
        // The choice phases are 40 long, their gates early: the survivor passes his gate before the next phase is placed, 20 ahead.
        var choice = Phase("Eleccion", Gate(1, 4), Gate(2, 0), Gate(3, -4));
        var special = Phase("EleccionEspecial", SpecialZone(-14), Gate(1, 4), Gate(2, 0), Gate(3, -4));
        // Phase sets every length to 20; only the two choice phases are raised to 40 here.
        choice.GetComponent<Bloque>().tamaño = special.GetComponent<Bloque>().tamaño = 40;
        var exit = Phase("Salida", Water(0, 0));
        var escape = Phase("Escape", Cactus(-4, 0), Water(4, 0));
        // Five of the six entries are the ordinary choice phase and one is the special one.
        var choices = new[] { choice, choice, choice, choice, choice, special };
        // Forty copies of basic followed by start: 41 entries, with start last.
        level.basicPhase = Enumerable.Repeat(basic, 40).Append(start).ToArray();
        level.startingPhase = new[] { desert };
        level.startingPhasewaterPlus = new[] { oasis };
        level.runPhase = new[] { desert, dunes };
        level.runPhasewaterPlus = new[] { oasis };
        level.movementPhase = new[] { dunes };
        level.movementPhasewaterPlus = new[] { oasis };
        level.allPhaseRush = new[] { desert, dunes, oasis };
        // All three choice fields share one array instance.
        level.choicePhaseI = level.choicePhaseII = level.choicePhaseIII = choices;
        // Eleven rooms: seven exit, three escape and one trap, which is all quicksand (20 x 12).
        level.TSSRooms = new[] { exit, exit, escape, escape, escape, exit, exit, exit, exit, exit, Phase("Trampa", Obj("ArenaMovediza", null, 0, 0, "MoveSands", true, 20, 12)) };
        // Phase is called once, so all five entries are the same object.
        level.eventPhase = Enumerable.Repeat(Phase("Evento", Sacrifice()), 5).ToArray();
        level.cactusPalace = new[] { Phase("PalacioDeCactus", Cactus(-5, 4), Cactus(0, 0), Cactus(5, -4)) };
        level.rockKingdom = new[] { Phase("ReinoDeRocas", Rock(-5, -4), Rock(5, 4)) };
        level.geiserZone = new[] { Phase("ZonaDeGeiseres", Geyser(-5, 0), Geyser(5, 4)) };
        level.tarPit = new[] { Phase("PozoDeBrea", Obj("Brea", null, 0, 0, "SlowObstacle", true, 10, 1)) };
        level.test = new[] { Phase("Prueba", Water(0, 0)) };
    }

    public static GameObject Phase(string name, params GameObject[] children)
    {
        var phase = Prefab(Obj(name));
        // Default phase length is 20.
        phase.AddComponent<Bloque>().tamaño = 20;
        foreach (var child in children)
        {
            // SetParent keeps the world position by default. The local offset is saved and
            // restored so each child keeps the offset it was built with, inside the phase.
            var local = child.transform.localPosition;
            child.transform.SetParent(phase.transform);
            child.transform.localPosition = local;
        }
        return phase;
    }

    static GameObject Water(float x, float y)
    {
        var water = Obj("Agua", null, x, y, "Plus", true, 1, 1);
        water.AddComponent<Water>();
        return water;
    }

    static GameObject Rock(float x, float y)
    {
        var rock = Obj("Roca", null, x, y, "Hazard", true, 1, 1);
        // HazardResistance2 only loses points while the drill flag is set, so with 2 the rock
        // takes two drill touches.
        rock.AddComponent<HazardResistance2>().resistance = 2;
        return rock;
    }

    static GameObject Cactus(float x, float y)
    {
        var cactus = Obj("Cactus", null, x, y, "MinorHazard", true, 1, 1);
        cactus.AddComponent<HazardResistance>().resistance = 3;
        return cactus;
    }

    static GameObject Tumbleweed(float x, float y)
    {
        var weed = Obj("Estepicursor", null, x, y, "MinorHazard", true, 1, 1);
        weed.AddComponent<Rigidbody2D>();
        var mechanics = weed.AddComponent<EstepicursorMechanics>();
        // A negative speed; the sign sets the direction along x.
        mechanics.speedMov = -3;
        mechanics.speedRot = 180;
        mechanics.estepicursor = weed.transform;
        return weed;
    }

    static GameObject Scorpion(float x, float y)
    {
        var scorpion = Obj("Escorpion", null, x, y, "Animal", true, 1, 1);
        scorpion.AddComponent<Rigidbody2D>();
        scorpion.AddComponent<ScorpMove>();
        return scorpion;
    }

    static GameObject Serpent(float x, float y)
    {
        var serpent = Obj("Serpiente", null, x, y, "Animal", true, 1, 1);
        serpent.AddComponent<SerpentMove>().rb = serpent.AddComponent<Rigidbody2D>();
        return serpent;
    }

    static GameObject Geyser(float x, float y)
    {
        var geyser = Obj("Geiser", null, x, y, "Untagged", true, 1, 1);
        // The spout is a child hitbox tagged MinorHazard, 1 x 2, not the geyser itself.
        geyser.AddComponent<GeiserMechanics>().waterSpoutHBox = Obj("Chorro", geyser.transform, 0, 0, "MinorHazard", true, 1, 2);
        return geyser;
    }

    static GameObject Hole(float x, float y)
    {
        var hole = Obj("Hoyo", null, x, y, "Untagged", true, 1, 1);
        // The hole's Hazard hitbox starts inactive.
        hole.AddComponent<Hollow>().hitbox = Obj("Hueco", hole.transform, 0, 0, "Hazard", false, 1, 1);
        return hole;
    }

    static GameObject Mound(float x, float y, GameObject[] items)
    {
        var mound = Obj("Monticulo", null, x, y, "Item", true, 2, 1);
        var hummock = mound.AddComponent<ItemHummock>();
        // 20 is below one dig (80, or 160 with the shovel), so one release of the right arrow
        // empties the mound.
        hummock.hummockSpan = 20;
        hummock.items = items;
        // limit sits one unit right of the mound and is hidden once the mound is dug.
        hummock.limit = Obj("Limite", mound.transform, 1, 0);
        hummock.spR = mound.AddComponent<SpriteRenderer>();
        // Index 2 is the sprite shown after digging.
        hummock.sprites = new[] { blank, blank, blank };
        hummock.mont = mound.transform;
        return mound;
    }

    static GameObject Pickup<T>() where T : Component
    {
        var pickup = Prefab(Obj(typeof(T).Name, null, 0, 0, "Untagged", true, 1, 1));
        pickup.AddComponent<T>();
        return pickup;
    }

    static GameObject Gate(int path, float y)
    {
        var gate = Obj("Camino" + path, null, -5, y, "Untagged", true, 1, 1);
        // Path number 1 to 3, matching the gate order top to bottom.
        gate.AddComponent<FateElections>().indicadorLocal = path;
        return gate;
    }

    static GameObject SpecialZone(float x)
    {
        var zone = Obj("ZonaEspecial", null, x, 4, "Untagged", true, 8, 1);
        var names = new[] { "", "Palacio de cactus", "Reino de rocas", "Zona de geiseres" };
        // One hidden sign per entry, four in all, in the same order as names.
        zone.AddComponent<FateSpecialElection>().signsZone = names.Select(n => Label("Senal", zone.transform, "Zona especial: " + n, false).gameObject).ToArray();
        return zone;
    }

    static GameObject Sacrifice()
    {
        var altar = Obj("Sacrificio");
        // Four hidden spirits tagged Plus, at x 0, 2, 4, 6 and y 4.
        altar.AddComponent<SacrificeManager>().spirit = Enumerable.Range(0, 4).Select(i => Obj("Espiritu" + i, altar.transform, i * 2, 4, "Plus", false, 1, 1)).ToArray();
        return altar;
    }
}

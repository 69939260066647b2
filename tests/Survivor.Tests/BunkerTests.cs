/*
 * Drives the bunker scene through key presses, frame steps and clicks, and checks its dialogue,
 * pause, records, highscore, counters and shop against PlayerPrefs and static flags. Each test
 * starts with Nuevo, which is given key and value pairs that later asserts read back as
 * PlayerPrefs counts. It then loads a scene by number, and Actual is compared against those
 * numbers after exits. Many tests walk a fixed number of frames in one direction to stand beside
 * an NPC before pressing Space, so their step counts depend on the scene layout. Static flags are
 * checked again after panels close, because they outlive a single interaction.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;
using static Scenes;

public class BunkerTests
{
    /// <summary>
    /// Talking to the NPC must freeze the walker until the last sentence is dismissed, and the
    /// conversation must be able to start again.
    /// </summary>
    [Fact]
    public void Dialogo_con_el_NPC_detiene_al_personaje_hasta_cerrarse()
    {
        Nuevo(("Day", 2));
        Escena(2);
        // Eighteen frames of walking right bring the player into the NPC's trigger, so the prompt
        // is visible.
        Tecla(KeyCode.RightArrow, 18);
        Assert.Equal("Espacio para hablar", Texto("HablarViejo"));
        Tecla(KeyCode.Space);
        Assert.Equal("Viejo del bunker", Texto("Nombre"));
        Assert.Equal("Bienvenido al bunker.", Texto("Dialogo"));
        // Two frames let the open dialogue take effect before the blocked movement is measured.
        Cuadros(2);
        var jugador = Uno<JugadorEnMenu>().transform;
        float x = jugador.position.x;
        // Ten frames of pressing right must leave x exactly unchanged while the dialogue is open.
        Tecla(KeyCode.RightArrow, 10);
        Assert.Equal(x, jugador.position.x);
        Tecla(KeyCode.Space);
        Assert.Equal("Afuera solo hay dunas y sed.", Texto("Dialogo"));
        Tecla(KeyCode.Space);
        // The second Space after the last sentence closes the box, and after that walking left has
        // to move the player again.
        Assert.Null(Texto("Dialogo"));
        Tecla(KeyCode.LeftArrow, 10);
        Assert.True(jugador.position.x < x);
        Escena(2);
        // Swapping in a one-sentence dialogue makes each conversation last a single Space, so the
        // loop checks that it can be opened twice in a row.
        Uno<Interactable>().dialogo = new[] { new Dialogos { nombre = "Viejo del bunker", sentences = new[] { "Hola." } } };
        for (int vez = 0; vez < 2; vez++)
        {
            Tecla(KeyCode.RightArrow, 18);
            Tecla(KeyCode.Space);
            Assert.Equal("Hola.", Texto("Dialogo"));
            Tecla(KeyCode.Space);
            Tecla(KeyCode.LeftArrow, 18);
        }
    }
}

public class BunkerPanelTests
{
    /// <summary>
    /// Checks vertical walking against the frame time, camera clamping at the room's left edge and
    /// the exit door that waits for Space.
    /// </summary>
    [Fact]
    public void Caminar_el_bunker_con_la_camara_dentro_del_cuarto_y_salir_por_la_puerta()
    {
        Nuevo(("Day", 2));
        Escena(2);
        var jugador = Uno<JugadorEnMenu>().transform;
        var camara = Uno<ControladorCamaraMenu>().transform;
        Tecla(KeyCode.UpArrow, 6);
        // Six frames up put the player near y 1, to one decimal place, and the camera copies the
        // player's y exactly.
        Assert.Equal(1f, jugador.position.y, 1);
        Assert.Equal(jugador.position.y, camara.position.y);
        // At 1/30 s per frame, three frames cover the same time as the six frames up at 1/60, so
        // returning to y 0 shows that movement scales with deltaTime.
        Time.deltaTime = 1f / 30;
        Tecla(KeyCode.DownArrow, 3);
        Assert.Equal(0f, jugador.position.y, 1);
        Time.deltaTime = 1f / 60;
        Tecla(KeyCode.LeftArrow, 120);
        Assert.True(jugador.position.x < -15);
        // The player passes x -15 while the camera stops at exactly -15.
        Assert.Equal(-15f, camara.position.x);
        Tecla(KeyCode.RightArrow, 60);
        // Reaching the door alone keeps scene 2 loaded, and only Space switches to scene 3.
        Assert.Equal(2, Actual);
        Tecla(KeyCode.Space);
        Assert.Equal(3, Actual);
    }

    [Fact]
    public void Animacion_por_direccion_detras_del_NPC_y_escondido_en_pausa()
    {
        Nuevo(("Day", 2));
        Escena(2);
        var jugador = Uno<JugadorEnMenu>();
        var animador = jugador.GetComponent<Animator>();
        // Each arrow maps to an animator State from 1 to 4, and one frame after release the State
        // must return to 5.
        foreach (var (tecla, estado) in new[] { (KeyCode.DownArrow, 1), (KeyCode.UpArrow, 2), (KeyCode.RightArrow, 3), (KeyCode.LeftArrow, 4) })
        {
            Input.Press(tecla);
            Cuadros(1);
            Assert.Equal(estado, animador.GetInteger("State"));
            Input.Release(tecla);
            Cuadros(1);
            Assert.Equal(5, animador.GetInteger("State"));
        }
        Tecla(KeyCode.RightArrow, 20);
        // The sorting order is 0 near the NPC and 2 twenty frames further right, and Escape
        // deactivates the player object.
        Assert.Equal(0, jugador.spR.sortingOrder);
        Tecla(KeyCode.RightArrow, 20);
        Assert.Equal(2, jugador.spR.sortingOrder);
        Tecla(KeyCode.Escape);
        Assert.False(jugador.gameObject.activeSelf);
    }

    [Fact]
    public void Pausa_abre_con_Escape_y_cierra_con_sus_paneles()
    {
        Nuevo(("Day", 2));
        Escena(2);
        Tecla(KeyCode.Escape);
        Assert.Equal("Pausa", Texto("Pausa"));
        Clic("AbrirOpciones");
        Assert.NotNull(Texto("Opciones"));
        // Escape closes the options panel together with the pause panel instead of reopening
        // pause.
        Tecla(KeyCode.Escape);
        Assert.Null(Texto("Pausa"));
        Assert.Null(Texto("Opciones"));
        // After Escape followed by Space, pause stays hidden and MenuTrigger.open is false.
        Tecla(KeyCode.Escape);
        Tecla(KeyCode.Space);
        Assert.Null(Texto("Pausa"));
        Assert.False(MenuTrigger.open);
        // This is the same walk and Space that opens the records board in the records test; Escape
        // there must not bring up pause.
        Tecla(KeyCode.DownArrow, 18);
        Tecla(KeyCode.Space);
        Tecla(KeyCode.Escape);
        Assert.Null(Texto("Pausa"));
    }

    [Fact]
    public void Creditos_Interacciones_MenuStuff_y_Back_abren_sus_paneles()
    {
        // Builds a scene by hand: a 1x1 player inside three 2x2 NPC boxes at the origin, so one
        // Space reaches every interaction at once.
        Nuevo();
        Obj("Jugador", null, 0, 0, "Player", true, 1, 1).AddComponent<Rigidbody2D>();
        var creditos = Obj("Creditos", null, 0, 0, "NPC", true, 2, 2).AddComponent<Credits>();
        creditos.interactuable = Obj("VerCreditos", active: false);
        creditos.greetings = Obj("Agradecimientos", active: false);
        var otro = Obj("Otro", null, 0, 0, "NPC", true, 2, 2);
        var charla = otro.AddComponent<Interacciones>();
        charla.interactText = Obj("Hablar");
        charla.interaction = Obj("Charla");
        var menu = otro.AddComponent<MenuStuff>();
        menu.interactText = Obj("HablarMenu");
        menu.interaction = Obj("CharlaMenu");
        menu.irAlMenu = Obj("IrAlMenu", active: false);
        // Back is given an active Datos object and an inactive Interfaces object, and the first
        // Space swaps which one is shown.
        var atras = Add<Back>("Atras");
        atras.datos = Obj("Datos");
        atras.interfaces = Obj("Interfaces", active: false);
        Cuadros(2);
        Assert.True(creditos.interactuable.activeSelf && charla.interactText.activeSelf && menu.interactText.activeSelf);
        Tecla(KeyCode.Space);
        Assert.True(creditos.greetings.activeSelf && Credits.movementCancel);
        Assert.True(charla.interaction.activeSelf && Interacciones.stop);
        Assert.True(menu.interaction.activeSelf);
        Assert.True(atras.interfaces.activeSelf && !atras.datos.activeSelf);
        // The second Space closes credits and the conversation and clears their static flags,
        // while MenuStuff moves on from its conversation to the IrAlMenu object.
        Tecla(KeyCode.Space);
        Assert.False(creditos.greetings.activeSelf || Credits.movementCancel);
        Assert.False(charla.interaction.activeSelf || Interacciones.stop);
        Assert.True(menu.irAlMenu.activeSelf && !menu.interaction.activeSelf);
    }

    [Fact]
    public void Saguaro_habla_y_su_boton_comienza_la_run()
    {
        Nuevo(("Day", 2));
        Escena(2);
        // Walking left for eighteen frames reaches the Saguaro; after its line closes, its button
        // is shown, and a third Space loads scene 3.
        Tecla(KeyCode.LeftArrow, 18);
        Tecla(KeyCode.Space);
        Assert.Equal("El desierto te espera.", Texto("Saguaro"));
        Tecla(KeyCode.Space);
        Assert.Null(Texto("Saguaro"));
        Assert.NotNull(Texto("ComenzarLaRun"));
        Tecla(KeyCode.Space);
        Assert.Equal(3, Actual);
    }

    [Fact]
    public void Records_muestran_estadisticas_tabla_y_record_y_detienen_al_personaje()
    {
        // With MHLoss 2 and NWLoss 1, the expected total is 3 falls, and wCont 4 gives the bottle
        // line.
        Nuevo(("Day", 2), ("MHLoss", 2), ("NWLoss", 1), ("wCont", 4));
        PlayerPrefs.SetFloat("highScore", 250);
        // maxScore 120 is below the stored 250, so the record shown stays 250.
        ControladorDeCamara.maxScore = 120;
        Escena(2);
        Tecla(KeyCode.DownArrow, 18);
        Tecla(KeyCode.Space);
        Assert.Equal("2 caídas por obstaculos menores.", Texto("CaidasMenores"));
        Assert.Equal("3 caídas totales.", Texto("CaidasTotales"));
        Assert.Equal("4 numero de botellas recogidas.", Texto("Botellas"));
        Assert.Equal("Record: 250.0metros corriendo en las dunas.", Texto("Mejor"));
        Assert.Contains("\n250.00 metros.", Texto("Record"));
        // Five names are expected in order across rows 1 to 5, and row 4 holds the 250.00 score.
        Assert.Equal(new[] { "Camello veloz", "Nomada", "Saguaro", "Corredor de dunas El Superviviente", "Viejo del bunker" },
            Enumerable.Range(1, 5).Select(i => Texto("Nombre" + i)));
        Assert.Equal("250.00", Texto("Puntos4"));
        Assert.True(Interactable.movementCancelation);
        // Console output is captured only while S is pressed, so the assert sees just the summary
        // that key prints.
        var salida = new System.IO.StringWriter();
        var consola = System.Console.Out;
        System.Console.SetOut(salida);
        Tecla(KeyCode.S);
        System.Console.SetOut(consola);
        Assert.Contains("Total de partidas perdidas: 3", salida.ToString());
        var tablero = Uno<InteractRecords>();
        // Space on the open board sets refer to 2.
        Tecla(KeyCode.Space);
        Assert.Equal(2, tablero.refer);
        Clic("CerrarRecords");
        Assert.Null(Texto("CaidasMenores"));
        // Two frames after the board closes, both InteractRecords.stop and
        // Interactable.movementCancelation must be cleared.
        Cuadros(2);
        Assert.False(InteractRecords.stop || Interactable.movementCancelation);
    }

    [Fact]
    public void Highscore_guarda_la_mejor_distancia_solo_si_es_mayor()
    {
        Nuevo(("Day", 2));
        PlayerPrefs.SetFloat("highScore", 250);
        ControladorDeCamara.maxScore = 300;
        Escena(2);
        // Loading the bunker with maxScore 300 above the stored 250 saves 300; a later load with
        // maxScore 100 must leave 300 in place.
        Assert.Equal(300f, PlayerPrefs.GetFloat("highScore"));
        ControladorDeCamara.maxScore = 100;
        Escena(2);
        Assert.Equal(300f, PlayerPrefs.GetFloat("highScore"));
        Assert.Contains("\n300.00 metros.", Uno<Highscore>().ScoreText.text);
    }

    [Fact]
    public void Contadores_del_bunker_y_eleccion_de_personaje()
    {
        Nuevo(("Day", 3), ("Event", 4));
        PlayerPrefs.SetFloat("Coins", 12.5f);
        Escena(2);
        // Day 3 and 12.5 coins are shown as "3" and "12.5", and Event 4 makes the Evento4 object
        // visible.
        Assert.Equal("3", Texto("Dia"));
        Assert.Equal("12.5", Texto("Monedas"));
        Assert.NotNull(Texto("Evento4"));
        // The coin text must pick up a changed PlayerPrefs value within two frames and show one
        // decimal place, here "20.0".
        PlayerPrefs.SetFloat("Coins", 20);
        Cuadros(2);
        Assert.Equal("20.0", Texto("Monedas"));
        Escena(1);
        // In scene 1 each character button stores its number in Player: Monje 2, Carronero 3,
        // Superviviente 1.
        foreach (var (boton, personaje) in new[] { ("Monje", 2), ("Carronero", 3), ("Superviviente", 1) })
        {
            Clic(boton);
            Assert.Equal(personaje, PlayerPrefs.GetInt("Player"));
        }
    }

    /// <summary>
    /// Starts a fresh save with the given coins, loads the bunker, walks up eighteen frames,
    /// presses Space at the shop and returns the offer on sale.
    /// </summary>
    static ShopItem Tienda(float monedas)
    {
        Nuevo(("Day", 2));
        PlayerPrefs.SetFloat("Coins", monedas);
        Escena(2);
        Tecla(KeyCode.UpArrow, 18);
        Tecla(KeyCode.Space);
        return Uno<ShopItem>();
    }

    [Fact]
    public void Tienda_vende_su_oferta_con_su_efecto()
    {
        var oferta = Tienda(30);
        Assert.Same(Uno<Shop>().transform, oferta.transform.parent);
        // The price is shown with two decimals; for example, 12.5 would show as "12.50".
        Assert.Equal(oferta.price.ToString("0.00"), Texto("Precio"));
        Tecla(KeyCode.Space);
        Assert.Equal(30 - oferta.price, PlayerPrefs.GetFloat("Coins"));
        Assert.Same(oferta.states[1], oferta.spR.sprite);
        Assert.Null(Texto("Precio"));
        // The item's ID picks which static flag is set: 1 sets boost, 2 sets armor and any other
        // ID sets canteen.
        Assert.True(oferta.ID == 1 ? BoostItem.boost : oferta.ID == 2 ? ArmorItem.armor : CanteenItem.canteen);
        // A bought offer turns its collider off, so it cannot be bought twice.
        Assert.False(oferta.GetComponent<Collider2D>().enabled);
        // Escape and then the Volver button leave the bunker for scene 1.
        Tecla(KeyCode.Escape);
        Clic("Volver");
        Assert.Equal(1, Actual);
    }

    [Fact]
    public void Tienda_no_vende_sin_monedas_suficientes_y_no_cierra()
    {
        var oferta = Tienda(0);
        // Coins are set to one less than the price after the panel opens, so the purchase is
        // refused by exactly one coin.
        PlayerPrefs.SetFloat("Coins", oferta.price - 1);
        Tecla(KeyCode.Space);
        Assert.Equal(oferta.price - 1, PlayerPrefs.GetFloat("Coins"));
        Assert.NotNull(Texto("Precio"));
        Assert.True(ShopItem.buying && Interactable.movementCancelation);
        Clic("No");
        Assert.Null(Texto("Precio"));
        Cuadros(2);
        Assert.False(ShopItem.buying || Interactable.movementCancelation);
        // A refused purchase leaves the sprite null instead of switching it to the sold state.
        Assert.Null(oferta.spR.sprite);
    }

    [Fact]
    public void Cada_compra_da_el_efecto_de_su_ID()
    {
        // Calls comprar directly on a hand-built offer; ID 4 is one of the IDs that fall through
        // to the canteen flag.
        foreach (var (id, efecto) in new (int, System.Func<bool>)[] { (1, () => BoostItem.boost), (2, () => ArmorItem.armor), (4, () => CanteenItem.canteen) })
        {
            Nuevo();
            PlayerPrefs.SetFloat("Coins", 100);
            var item = Cosa("Oferta", 0, 0).AddComponent<ShopItem>();
            item.ID = id;
            item.spR = item.gameObject.AddComponent<SpriteRenderer>();
            item.states = new[] { new Sprite(), new Sprite() };
            item.buyUI = Obj("CajaDeCompra");
            // One frame runs before comprar so the new component starts first, and one frame after
            // lets its effect be applied.
            Cuadros(1);
            item.comprar();
            Cuadros(1);
            Assert.True(efecto());
        }
    }
}

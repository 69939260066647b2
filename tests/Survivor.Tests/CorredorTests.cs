/*
 * Runs the runner characters and the run scene, checking lane changes, speed steps, water points,
 * hazards, pickups and the end of a run. The character tests place tagged obstacles one unit ahead
 * with Cosa and let frames pass until the runner reaches them. Results are read from static fields
 * on the stats classes and item flags, and from PlayerPrefs counters. The scene tests play scene 3
 * up to a rock through HastaLaRoca and then check the payout and the return to the bunker.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;
using static Scenes;

public class CorredorTests
{
    /// <summary>
    /// Shortens the repeated reads of a component's x position, which the tests use to place
    /// obstacles just ahead of the runner.
    /// </summary>
    static float X(Component c) => c.transform.position.x;

    [Fact]
    public void Superviviente_cambia_de_carril_corre_frena_bebe_y_cae_en_la_roca()
    {
        Nuevo();
        var p = Superviviente();
        Tecla(KeyCode.UpArrow);
        Tecla(KeyCode.UpArrow);
        Assert.Equal(4f, p.transform.position.y);
        // Lanes are 4 apart: two presses up go from 0 to 4, and three presses down go 4, 0, -4,
        // with the last press held at -4.
        for (int i = 0; i < 3; i++) Tecla(KeyCode.DownArrow);
        Assert.Equal(-4f, p.transform.position.y);
        Tecla(KeyCode.RightArrow);
        // Right doubles the speed from 10 to 20, and each Left halves it, to 10 and then 5.
        Assert.Equal(20f, Player_SurvivorStats.velocidadMovimiento);
        Tecla(KeyCode.LeftArrow);
        Assert.Equal(10f, Player_SurvivorStats.velocidadMovimiento);
        Tecla(KeyCode.LeftArrow);
        Assert.Equal(5f, Player_SurvivorStats.velocidadMovimiento);
        int agua = p.waterPoints;
        Cuadros(10);
        // At that speed, ten frames must drain exactly 100 water points, which is 10 per frame.
        Assert.Equal(agua - 100, p.waterPoints);
        Cosa("Plus", X(p) + 1, -4);
        Cuadros(20);
        Assert.Equal(1, p.bottleCont);
        Cosa("Item", X(p) + 1, -4);
        Cuadros(10);
        // Touching an Item mound sets montChecker and counts one item.
        Assert.True(Player_SurvivorStats.montChecker);
        Assert.Equal(1, p.itemCont);
        Cosa("Hazard", X(p) + 1, -4);
        Cuadros(20);
        // A Hazard ends the run and adds one to the critical-hit count.
        Assert.True(Player_SurvivorStats.loss);
        Assert.Equal(1, Player_SurvivorStats.criticalHitLoss);
    }

    [Fact]
    public void El_agua_llega_al_tope_y_el_objeto_de_agua_lo_sube()
    {
        Nuevo();
        var p = Superviviente();
        Cosa("Plus", X(p) + 1, 0);
        Cuadros(15);
        // Without the water upgrade, a bottle stops near 400000; with waterChange set, the extra
        // bar appears and the cap rises to 600000.
        Assert.InRange(p.waterPoints, 399000, 400000);
        WaterChangeItem.waterChange = true;
        Cuadros(1);
        Assert.True(p.barra.activeSelf);
        Cosa("Plus", X(p) + 1, 0);
        Cuadros(15);
        Assert.InRange(p.waterPoints, 599000, 600000);
        Assert.Equal(2, Player_SurvivorStats.waterCont);
    }

    [Fact]
    public void La_roca_termina_la_run_salvo_con_el_taladro()
    {
        Nuevo();
        ExcavaDrillItem.excavaDrill = true;
        var p = Superviviente();
        Cosa("Hazard", X(p) + 1, 0);
        Cuadros(15);
        Assert.False(Player_SurvivorStats.loss);
        Assert.Equal(0, Player_SurvivorStats.criticalHitLoss);
        ExcavaDrillItem.excavaDrill = false;
        Cosa("Hazard", X(p) + 1, 0);
        Cuadros(15);
        Assert.True(Player_SurvivorStats.loss);
    }

    [Fact]
    public void Golpes_menores_y_veneno_quitan_agua_y_el_octavo_golpe_sube_el_dano()
    {
        Nuevo();
        WaterChangeItem.waterChange = true;
        var p = Superviviente();
        Cuadros(1);
        for (int golpe = 1; golpe <= 8; golpe++)
        {
            // Damage stays at 50000 for the first eight minor hits, so each one costs between
            // 50000 and 51000 water including the drain; after the eighth, damage becomes 75000.
            Assert.Equal(50000, p.damage);
            int agua = p.waterPoints;
            float x = X(p);
            Cosa("MinorHazard", x + 1.2f, 0);
            Cuadros(40);
            Assert.InRange(agua - p.waterPoints, 50000, 51000);
        }
        Assert.Equal(75000, p.damage);
        Cosa("Animal", X(p) + 1.2f, 0);
        int antes = p.waterPoints;
        Cuadros(40);
        Assert.InRange(antes - p.waterPoints, 75000, 76000);
        // Iron boots must cancel the animal's damage, leaving only at most 1000 points of drain
        // over 40 frames.
        IronBootsItem.ironBoots = true;
        Cuadros(1);
        antes = p.waterPoints;
        Cosa("Animal", X(p) + 1.2f, 0);
        Cuadros(40);
        Assert.InRange(antes - p.waterPoints, 0, 1000);
        Assert.False(Player_SurvivorStats.loss);
    }

    [Fact]
    public void La_arena_movediza_detiene_y_cuenta_la_caida_y_la_brea_frena()
    {
        Nuevo();
        var p = Superviviente();
        Cosa("SlowObstacle", X(p) + 1, 0);
        Cuadros(5);
        // Tar drops speed to 4, and six seconds later indiceVelocidad is 10 again.
        Assert.Equal(4f, Player_SurvivorStats.velocidadMovimiento);
        Cuadros(6 * 60);
        Assert.Equal(10f, p.indiceVelocidad);
        // A 40-wide quicksand ahead stops the runner for good, ending the run and counting one
        // noSpeedLoss.
        Cosa("MoveSands", X(p) + 10, 0, 40);
        Cuadros(200);
        Assert.True(Player_SurvivorStats.loss);
        Assert.Equal(1, Player_SurvivorStats.noSpeedLoss);
    }

    [Fact]
    public void Los_objetos_recogidos_se_aplican_una_vez()
    {
        Nuevo();
        var p = Superviviente();
        Cosa("Untagged", X(p) + 1, 0).AddComponent<BoostItem>();
        Cosa("Untagged", X(p) + 1, 0).AddComponent<IronBootsItem>();
        Cosa("Untagged", X(p) + 1, 0).AddComponent<ArmorItem>();
        Cuadros(10);
        Assert.True(BoostItem.boost && IronBootsItem.ironBoots && ArmorItem.armor);
        Assert.Null(Uno<BoostItem>());
        // With boost, iron boots and armor picked up together, the speed index reads 13 minus 3
        // minus 2, which is 8. It must still be 8 thirty frames later, so no item applies twice.
        Assert.Equal(13f - 3 - 2, p.indiceVelocidad);
        Cuadros(30);
        Assert.Equal(8f, p.indiceVelocidad);
        // The armor case expects damage (50000 - 10000) / 2, which is 20000.
        Assert.Equal((50000 - 10000) / 2, p.damage);
    }

    [Fact]
    public void El_monje_corre_cambia_de_carril_y_cae_con_la_roca()
    {
        Nuevo();
        // The monk is assembled by hand with lanes 4 apart between -3 and 4, a water bar slider,
        // an inactive extra bar and one sound prefab used for all three sounds.
        var cuerpo = Obj("Monje", null, 0, 0, "Player", true, 1, 1);
        cuerpo.AddComponent<Rigidbody2D>();
        var monje = cuerpo.AddComponent<Player_MonkStats>();
        monje.Yincrement = 4;
        monje.alturaMax = 4;
        monje.alturaMin = -3;
        monje.waterBar = Add<WaterBar>("Barra");
        monje.waterBar.slider = monje.waterBar.gameObject.AddComponent<Slider>();
        monje.barra = Obj("Extra", active: false);
        monje.sonidoRoca = monje.sonidoGolpe2 = monje.sonidoAgua = Prefab(Obj("Sonido"));
        Player_MonkStats.loss = false;
        Cuadros(2);
        // The monk's base speed is 12, and Right doubles it to 24.
        Assert.Equal(12f, Player_MonkStats.velocidadMovimiento);
        Tecla(KeyCode.UpArrow);
        Assert.Equal(4f, cuerpo.transform.position.y);
        Tecla(KeyCode.RightArrow);
        Assert.Equal(24f, Player_MonkStats.velocidadMovimiento);
        Cosa("MinorHazard", X(monje) + 1, 4);
        Cuadros(10);
        // One minor hit leaves 350000 water, and a bottle brings it back to 400000.
        Assert.Equal(350000, monje.waterPoints);
        Cosa("Plus", X(monje) + 1, 4);
        Cuadros(10);
        Assert.Equal(400000, monje.waterPoints);
        BoostItem.boost = true;
        Cuadros(1);
        Assert.Equal(15f, monje.indiceVelocidad);
        Cosa("Hazard", X(monje) + 1, 4);
        Cuadros(10);
        Assert.True(Player_MonkStats.loss);
        // After the rock, loss is set and the monk object is gone.
        Assert.Null(Uno<Player_MonkStats>());
    }

    // The run scene, played to the rock in the upper lane after a bottle of water.
    static void HastaLaRoca()
    {
        // Upper lane and doubled speed for 90 frames are enough to collect the bottle and reach
        // the rock.
        Escena(3);
        Tecla(KeyCode.UpArrow);
        Tecla(KeyCode.RightArrow);
        Cuadros(90);
    }

    [Fact]
    public void Distancia_y_barra_de_agua_en_pantalla()
    {
        Nuevo();
        Escena(3);
        Cuadros(60);
        var p = Uno<Player_SurvivorStats>();
        // The distance text is x times 0.1 with two decimals plus " metros"; for example, x 123.4
        // gives "12.34 metros".
        Assert.Equal((X(p) * 0.1f).ToString("0.00") + " metros", Texto("Metros"));
        Assert.Equal(600000, p.waterBar.slider.maxValue);
        // The slider's maximum is 600000, and its value is expected to be waterPoints plus 10.
        Assert.Equal(p.waterPoints + 10, p.waterBar.slider.value);
        HastaLaRoca();
        Assert.Equal("GAME \n OVER", Texto("Metros"));
    }

    [Fact]
    public void Fin_de_la_run_paga_monedas_guarda_contadores_y_vuelve_al_bunker()
    {
        Nuevo(("BHLoss", 2), ("wCont", 3), ("Day", 4));
        PlayerPrefs.SetFloat("Coins", 5);
        HastaLaRoca();
        // The pearl flag is raised after the crash but before Space opens the results, so the
        // expected coins include the extra 100.
        PearlItem.pearl = true;
        Cuadros(1);
        Tecla(KeyCode.Space);
        var nivel = Uno<ControladorDeCamara>();
        Assert.Equal("Has recorrido\n" + DistanceInterface.distancia.ToString("0.00") + "\nmetros", Texto("Recorrido"));
        // The expected coins are one tenth of univContador plus 1 plus 100; for univContador 500
        // that is 151.00.
        float monedas = ControladorDeCamara.univContador * 0.1f + 1 + 100;
        Assert.Equal(monedas.ToString("0.00"), Texto("MonedasGanadas"));
        Assert.Equal(DistanceInterface.distancia, ControladorDeCamara.maxScore);
        Tecla(KeyCode.Space);
        Assert.Equal(2, Actual);
        // Leaving the results adds those coins to the stored 5, adds one to BHLoss, wCont and Day,
        // sets Event to 2 and clears the pearl flag.
        Assert.Equal(5 + monedas, PlayerPrefs.GetFloat("Coins"), 3);
        Assert.Equal((3, 4, 5), (PlayerPrefs.GetInt("BHLoss"), PlayerPrefs.GetInt("wCont"), PlayerPrefs.GetInt("Day")));
        Assert.Equal(2, PlayerPrefs.GetInt("Event"));
        Assert.False(PearlItem.pearl);
    }

    [Fact]
    public void Reiniciar_vuelve_a_la_run_sin_objetos_ni_monedas()
    {
        Nuevo();
        HastaLaRoca();
        Tecla(KeyCode.Space);
        // After Objetos(true), restarting must leave these item flags false and must not write
        // Coins at all, so the default -1 comes back.
        Objetos(true);
        Clic("Reiniciar");
        Assert.Equal(3, Actual);
        Assert.False(BoostItem.boost || CanteenItem.canteen || ShovelItem.shovel);
        Assert.Equal(-1f, PlayerPrefs.GetFloat("Coins", -1));
    }

    [Fact]
    public void Los_eventos_cambian_por_umbral_de_distancia()
    {
        // Each case gives the starting event, the maxScore and the expected event: 0 keeps 1 and
        // 0.5 moves to 2; 99 keeps 2 and 100 moves to 3; 499 keeps 4 and 500 moves to 5; event 6
        // stays 6 even at 900.
        foreach (var (evento, distancia, siguiente) in new[] { (1, 0f, 1), (1, 0.5f, 2), (2, 99f, 2), (2, 100f, 3), (3, 250f, 4), (4, 499f, 4), (4, 500f, 5), (5, 700f, 6), (6, 900f, 6) })
        {
            Nuevo(("Event", evento));
            var cambio = Add<EventsChanger>("Eventos");
            Cuadros(1);
            ControladorDeCamara.maxScore = distancia;
            cambio.change();
            Assert.Equal(siguiente, PlayerPrefs.GetInt("Event"));
        }
    }
}

/*
 * Builds a level controller whose phase arrays hold one named phase each, lets a runner move
 * through it for many frames, and checks from the x order of the placed Bloque objects which
 * phases came in which order. Choice phases can carry a door or a zone, so the tests can see how a
 * choice steers the road after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;
using static Scenes;

public class NivelTests
{
    /// <summary>
    /// Gives one phase called nombre, or nombre0 up to nombre followed by cuantas − 1; for example,
    /// 11 gives Sala0 to Sala10.
    /// </summary>
    static GameObject[] Fases(string nombre, int cuantas = 1) => Enumerable.Range(0, cuantas).Select(i => Phase(cuantas == 1 ? nombre : nombre + i)).ToArray();

    // A level with a phase of its own name in each array, and a runner at the given speed.
    static ControladorDeCamara Nivel(float velocidad, GameObject eleccion = null)
    {
        // loss is static, so an earlier lost run would otherwise carry over.
        Player_SurvivorStats.loss = false;
        var jugador = Obj("Corredor", null, 0, 0, "Player", true, 1, 1);
        jugador.AddComponent<Rigidbody2D>().velocity = new Vector2(velocidad, 0);
        var nivel = Add<ControladorDeCamara>("Nivel");
        nivel.jugador = jugador;
        nivel.camaraDeJuego = Add<Camera>("Camara");
        nivel.loseScreen = Obj("Derrota");
        // Forty copies of Basica come first, so Arranque sits at index 40.
        nivel.basicPhase = Enumerable.Repeat(Phase("Basica"), 40).Concat(Fases("Arranque")).ToArray();
        nivel.choicePhaseI = Enumerable.Repeat(eleccion ?? Phase("EleccionI"), 6).ToArray();
        nivel.choicePhaseII = Enumerable.Repeat(Phase("EleccionII"), 6).ToArray();
        nivel.choicePhaseIII = Enumerable.Repeat(Phase("EleccionIII"), 6).ToArray();
        nivel.TSSRooms = Fases("Sala", 11);
        nivel.eventPhase = Fases("Evento", 5);
        nivel.startingPhase = Fases("Inicial");
        nivel.startingPhasewaterPlus = Fases("InicialAgua");
        nivel.runPhase = Fases("Carrera");
        nivel.runPhasewaterPlus = Fases("CarreraAgua");
        nivel.movementPhase = Fases("Movimiento");
        nivel.movementPhasewaterPlus = Fases("MovimientoAgua");
        nivel.allPhaseRush = Fases("Rush");
        nivel.test = Fases("Prueba");
        nivel.cactusPalace = Fases("Cactus");
        nivel.rockKingdom = Fases("Rocas");
        nivel.geiserZone = Fases("Geiseres");
        nivel.tarPit = Fases("Brea");
        return nivel;
    }

    // The phases placed, from the start of the road on, their names without "(Clone)".
    static string[] Camino() => Object.FindObjectsOfType<Bloque>().OrderBy(b => b.transform.position.x).Select(b => b.name.Replace("(Clone)", "")).ToArray();

    /// <summary>
    /// Collapses runs of the same name into one: Basica, Basica, Inicial gives Basica, Inicial.
    /// </summary>
    static string[] SinRepetir(string[] fases) => fases.Where((f, i) => i == 0 || fases[i - 1] != f).ToArray();

    [Fact]
    public void El_nivel_se_construye_por_etapas_delante_del_jugador()
    {
        Nuevo();
        var nivel = Nivel(1200);
        Cuadros(1100);
        Assert.Equal(new[] { "Arranque", "Basica", "Inicial", "EleccionI", "Inicial", "EleccionII", "Carrera", "EleccionIII", "Movimiento", "EleccionI", "Rush", "Prueba" },
            SinRepetir(Camino()));
        // Although basicPhase holds 40 Basica entries, the road built by now holds exactly 11 of
        // them.
        Assert.Equal(11, Camino().Count(f => f == "Basica"));
        var jugador = nivel.jugador.transform.position.x;
        // The camera stays 5 units ahead of the runner.
        Assert.Equal(jugador + 5, nivel.camaraDeJuego.transform.position.x);
        // Counting 20 units per placed phase, less 7, the road must reach at least 20 units past
        // the runner, so building keeps ahead of him.
        Assert.True(Camino().Length * 20 - 7 >= jugador + 20);
    }

    [Theory]
    [InlineData(1, "Sala[5-9]", "InicialAgua")]
    [InlineData(2, "Sala10", "Inicial")]
    [InlineData(3, "Sala3", "Inicial")]
    public void El_camino_elegido_da_su_salida_y_sus_fases(int camino, string salida, string despues)
    {
        Nuevo();
        // A 2 by 12 door behind the start of the road carries the path number that the choice
        // reports.
        var puerta = Obj("Puerta", null, -10, 0, "Untagged", true, 2, 12);
        puerta.AddComponent<FateElections>().indicadorLocal = camino;
        Nivel(60, Phase("Eleccion", puerta));
        Cuadros(600);
        var fases = Camino();
        int eleccion = System.Array.IndexOf(fases, "Eleccion");
        // The pattern is anchored, so Sala[5-9] accepts any of Sala5 to Sala9, while Sala3 and
        // Sala10 must match exactly; the phase after the exit room shows what follows that path.
        Assert.Matches("^" + salida + "$", fases[eleccion + 1]);
        Assert.Equal(despues, fases[eleccion + 2]);
    }

    [Fact]
    public void Una_zona_especial_elegida_cambia_las_fases_siguientes()
    {
        Nuevo();
        // A 20 by 12 zone with four hidden signs; the slow runner and 1800 frames leave time for
        // the choice to be made and for the road beyond it to be built.
        var zona = Obj("Zona", null, 0, 0, "Untagged", true, 20, 12);
        zona.AddComponent<FateSpecialElection>().signsZone = Enumerable.Range(0, 4).Select(i => Obj("Senal", zona.transform, active: false)).ToArray();
        Nivel(20, Phase("Eleccion", zona));
        Cuadros(1800);
        var elegida = Uno<FateSpecialElection>();
        Assert.True(elegida.signsZone[elegida.zoneIndicator].activeSelf);
        // zoneIndicator values 1, 2 and 3 map to Cactus, Rocas and Geiseres, and 0 maps to a name
        // of just "(Clone)".
        string esperada = new[] { "", "Cactus", "Rocas", "Geiseres" }[elegida.zoneIndicator] + "(Clone)";
        // Only pieces more than 30 units past the zone count, so the phases around the choice
        // itself are left out of the check.
        var despues = Object.FindObjectsOfType<Bloque>().Where(b => b.transform.position.x > elegida.transform.position.x + 30).ToList();
        Assert.NotEmpty(despues);
        Assert.All(despues, b => Assert.Equal(esperada, b.name));
    }
}

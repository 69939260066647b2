using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;
using static Scenes;

public class NivelTests
{
    // A level whose runner goes at 20 units a second, every array holding plain phases but those given.
    static ControladorDeCamara Nivel(GameObject eleccion = null, params GameObject[] zonas)
    {
        Player_SurvivorStats.loss = false;
        FateSpecialElection.SpecialConfirm = false;
        var jugador = Obj("Corredor", null, 0, 0, "Player", true, 1, 1);
        jugador.AddComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
        var nivel = Add<ControladorDeCamara>("Nivel");
        nivel.jugador = jugador;
        nivel.camaraDeJuego = Add<Camera>("Camara");
        nivel.loseScreen = Obj("Derrota");
        var llano = new[] { Phase("Llano") };
        var muchos = Enumerable.Repeat(llano[0], 41).ToArray();
        nivel.basicPhase = nivel.eventPhase = nivel.TSSRooms = muchos;
        nivel.choicePhaseI = nivel.choicePhaseII = nivel.choicePhaseIII = eleccion == null ? muchos : Enumerable.Repeat(eleccion, 6).ToArray();
        nivel.startingPhase = nivel.startingPhasewaterPlus = nivel.runPhase = nivel.runPhasewaterPlus = llano;
        nivel.movementPhase = nivel.movementPhasewaterPlus = nivel.allPhaseRush = nivel.test = llano;
        nivel.cactusPalace = zonas.Length > 0 ? new[] { zonas[0] } : llano;
        nivel.rockKingdom = zonas.Length > 1 ? new[] { zonas[1] } : llano;
        nivel.geiserZone = zonas.Length > 2 ? new[] { zonas[2] } : llano;
        return nivel;
    }

    [Fact]
    public void Una_zona_especial_elegida_cambia_las_fases_siguientes()
    {
        Nuevo();
        var zona = Obj("Zona", null, 0, 0, "Untagged", true, 20, 12);
        zona.AddComponent<FateSpecialElection>().signsZone = Enumerable.Range(0, 4).Select(i => Obj("Senal", zona.transform, active: false)).ToArray();
        Nivel(Phase("Eleccion", zona), Phase("Cactus"), Phase("Rocas"), Phase("Geiseres"));
        Cuadros(1800);
        var elegida = Uno<FateSpecialElection>();
        Assert.True(elegida.signsZone[elegida.zoneIndicator].activeSelf);
        string esperada = new[] { "", "Cactus", "Rocas", "Geiseres" }[elegida.zoneIndicator] + "(Clone)";
        var despues = Object.FindObjectsOfType<Bloque>().Where(b => b.transform.position.x > elegida.transform.position.x + 30).ToList();
        Assert.NotEmpty(despues);
        Assert.All(despues, b => Assert.Equal(esperada, b.name));
    }
}

using UnityEngine;
using Xunit;
using static Juego;

public class BunkerTests
{
    [Fact]
    public void Dialogo_con_el_NPC_detiene_al_personaje_hasta_cerrarse()
    {
        Nuevo(("Day", 2));
        Escena(2);
        Tecla(KeyCode.RightArrow, 18);
        Assert.Equal("Espacio para hablar", Texto("HablarViejo"));
        Tecla(KeyCode.Space);
        Assert.Equal("Viejo del bunker", Texto("Nombre"));
        Assert.Equal("Bienvenido al bunker.", Texto("Dialogo"));
        Cuadros(2);
        var jugador = Uno<JugadorEnMenu>().transform;
        float x = jugador.position.x;
        Tecla(KeyCode.RightArrow, 10);
        Assert.Equal(x, jugador.position.x);
        Tecla(KeyCode.Space);
        Assert.Equal("Afuera solo hay dunas y sed.", Texto("Dialogo"));
        Tecla(KeyCode.Space);
        Assert.Null(Texto("Dialogo"));
        Tecla(KeyCode.LeftArrow, 10);
        Assert.True(jugador.position.x < x);
    }
}

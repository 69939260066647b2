/*
 * Drives the intro, menu and bunker scenes through Juego's helpers and checks what the menu writes
 * to PlayerPrefs, Screen and AudioListener. Each test starts with Nuevo, which clears saved data
 * and statics. It then loads scenes by build index, presses keys or clicks buttons by name, and
 * reads back the texts on screen, the active scene and the stored keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;
using static Scenes;

public class MenuTests
{
    [Fact]
    public void Menu_principal_empieza_el_juego_y_lo_cierra()
    {
        Nuevo();
        Escena(1);
        Clic("Jugar");
        Assert.Equal(2, Actual);
        Escena(1);
        // quitRequested is a shared flag, so it is cleared before the click to prove that the
        // click sets it, and cleared again so later tests start without it.
        Application.quitRequested = false;
        Clic("Salir");
        Assert.True(Application.quitRequested);
        Application.quitRequested = false;
    }

    [Fact]
    public void Intro_pasa_al_menu_y_el_video_del_bunker_se_omite_o_termina_solo()
    {
        Nuevo();
        Escena(0);
        Tecla(KeyCode.Space);
        Assert.Equal(1, Actual);
        Escena(2);
        // Before the video ends, the skip prompt is shown and neither the day counter nor the
        // coins are on screen.
        Assert.Equal("Espacio para omitir", Texto("Omitir"));
        Assert.Null(Texto("Dia"));
        Assert.Null(Texto("Monedas"));
        // At the 1/60 s step that Nuevo sets, this is 27 seconds of game time plus ten frames; by
        // then the video has ended by itself and the day counter reads 1.
        Cuadros(27 * 60 + 10);
        Assert.Null(Texto("Omitir"));
        Assert.Equal("1", Texto("Dia"));
        Escena(2);
        // Reloading the scene and pressing Space skips the video instead, and the coin counter
        // appears reading 0.0.
        Tecla(KeyCode.Space);
        Assert.Null(Texto("Video"));
        Assert.Equal("0.0", Texto("Monedas"));
        // With a saved Day of 2, no skip prompt appears and the counter shows the saved day.
        Nuevo(("Day", 2));
        Escena(2);
        Assert.Null(Texto("Omitir"));
        Assert.Equal("2", Texto("Dia"));
    }

    [Fact]
    public void Primer_inicio_muestra_A_hasta_guardar_Start_y_luego_B()
    {
        Nuevo();
        Escena(1);
        // Nuevo saves no Start key, so the menu greets a first run; Space stores Start = 1 and
        // moves to scene 2, after which the menu shows the return text.
        Assert.NotNull(Texto("Bienvenida"));
        Assert.Null(Texto("Regreso"));
        Tecla(KeyCode.Space);
        Assert.Equal(1, PlayerPrefs.GetInt("Start"));
        Assert.Equal(2, Actual);
        Escena(1);
        Assert.Null(Texto("Bienvenida"));
        Assert.NotNull(Texto("Regreso"));
    }

    [Fact]
    public void Resolucion_se_elige_aplica_guarda_y_se_recupera_al_iniciar()
    {
        Nuevo();
        Escena(1);
        // With nothing saved, the menu starts at 1280 x 720 in a window.
        Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal("1280 x 720", Texto("Resolucion"));
        Clic("Siguiente");
        Assert.Equal("1600 x 900", Texto("Resolucion"));
        // The full-screen click after Aplicar is stored as Pantalla 0; reloading with Pantalla 0
        // gives full screen, while the next test's Pantalla 1 gives a window.
        Clic("Aplicar");
        Clic("PantallaCompleta");
        Assert.Equal((1600, 900), (Screen.width, Screen.height));
        Assert.Equal((1600, 900, 0), (PlayerPrefs.GetInt("Ancho"), PlayerPrefs.GetInt("Largo"), PlayerPrefs.GetInt("Pantalla")));
        // The screen is set to a size the menu never offers, so the values read after reloading
        // can only come from the saved keys.
        Screen.SetResolution(1, 1, false);
        Escena(1);
        Assert.Equal((1600, 900, true), (Screen.width, Screen.height, Screen.fullScreen));
        Clic("Aplicar");
        Assert.True(Screen.fullScreen);
    }

    [Fact]
    public void Resoluciones_se_limitan_a_los_cinco_tamanos_y_automaticSize_aplica_la_guardada()
    {
        Nuevo(("Ancho", 1920), ("Largo", 1200), ("Pantalla", 1));
        Escena(1);
        // Starting from the saved 1920 x 1200, six clicks forward stop at 2560 x 1440 and one back
        // returns to 1920 x 1200; six clicks back stop at 1024 x 576.
        for (int i = 0; i < 6; i++) Clic("Siguiente");
        Assert.Equal("2560 x 1440", Texto("Resolucion"));
        Clic("Anterior");
        Assert.Equal("1920 x 1200", Texto("Resolucion"));
        for (int i = 0; i < 6; i++) Clic("Anterior");
        Assert.Equal("1024 x 576", Texto("Resolucion"));
        // automaticSize, added alone after the screen is forced to 1 x 1 full screen, applies the
        // saved size and window mode on its next frame.
        Screen.SetResolution(1, 1, true);
        Add<automaticSize>("Tamano");
        Cuadros(1);
        Assert.Equal((1920, 1200, false), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void Volumen_sale_del_guardado_y_el_slider_lo_guarda_al_cuadrado()
    {
        Nuevo();
        // The volume is a float key, so it is saved after Nuevo, which only seeds ints.
        PlayerPrefs.SetFloat("volumenAudio", 0.5f);
        Escena(1);
        var control = Uno<volumenControl>();
        Assert.Equal(0.5f, control.slider.value);
        Assert.False(control.mute.enabled);
        // Moving the slider stores its own value but sets the listener to its square: 0.6 gives
        // 0.36.
        control.slider.value = 0.6f;
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("volumenAudio"));
        Assert.Equal(0.36f, AudioListener.volume, 3);
        control.slider.value = 0;
        // The default of 1 shows that a 0 was written rather than the key removed; at zero the
        // mute indicator turns on.
        Assert.Equal(0f, PlayerPrefs.GetFloat("volumenAudio", 1));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(control.mute.enabled);
        // volCien with medida 1 sets the listener to 1 within two frames, whatever the slider
        // stored.
        Add<volCien>("Cien").medida = 1;
        Cuadros(2);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void GetAudio_aplica_el_volumen_guardado_al_cuadrado()
    {
        Nuevo();
        // A saved 0.4 gives 0.4 × 0.4 = 0.16 on the listener after GetAudio's first frame.
        PlayerPrefs.SetFloat("volumenAudio", 0.4f);
        Add<GetAudio>("Audio");
        Cuadros(1);
        Assert.Equal(0.16f, AudioListener.volume, 3);
    }

    [Fact]
    public void Controles_cambian_de_flechas_a_WASD_y_el_superviviente_los_sigue()
    {
        Nuevo();
        Escena(1);
        Assert.NotNull(Texto("Flechas"));
        Clic("CambiarControles");
        Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
        Assert.Null(Texto("Flechas"));
        Assert.NotNull(Texto("Letras"));
        // Engine.Reset drops the menu scene but not PlayerPrefs, so the survivor built next reads
        // the Mode 2 saved by the click.
        Engine.Reset();
        var p = Superviviente();
        // In mode 2 the arrow key leaves him at y 0, and W, held for one frame, moves him up to 4.
        Tecla(KeyCode.UpArrow);
        Assert.Equal(0f, p.transform.position.y);
        Tecla(KeyCode.W);
        Assert.Equal(4f, p.transform.position.y);
        Escena(1);
        Clic("CambiarControles");
        Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
        Assert.NotNull(Texto("Flechas"));
    }

    [Fact]
    public void Borrar_datos_guarda_solo_el_volumen_y_el_record_vuelve_a_cero()
    {
        // Every int key seeded here, and Coins, must be deleted, while the volume survives.
        Nuevo(("Day", 5), ("MHLoss", 3), ("Event", 3), ("Player", 2), ("wCont", 4));
        PlayerPrefs.SetFloat("highScore", 50);
        PlayerPrefs.SetFloat("Coins", 20);
        PlayerPrefs.SetFloat("volumenAudio", 0.5f);
        Escena(1);
        Clic("BorrarDatos");
        Assert.Equal(2, Actual);
        foreach (var clave in new[] { "Day", "MHLoss", "Event", "Player", "wCont" }) Assert.Equal(-1, PlayerPrefs.GetInt(clave, -1));
        Assert.Equal(-1f, PlayerPrefs.GetFloat("Coins", -1));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("volumenAudio"));
        // Even with maxScore at 80, the score screen reached by Space shows a record of 0.00
        // metros, so the saved highScore of 50 is gone.
        ControladorDeCamara.maxScore = 80;
        Tecla(KeyCode.Space);
        Assert.Contains("\n0.00 metros.", Uno<Highscore>().ScoreText.text);
    }
}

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
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (var (clave, valor) in guardado) PlayerPrefs.SetInt(clave, valor);
        Scenes.Register();
    }

    public static void Escena(int indice)
    {
        SceneManager.LoadScene(indice);
        Cuadros(2);
    }

    public static void Cuadros(int n)
    {
        for (int i = 0; i < n; i++) Engine.Frame();
    }

    public static void Tecla(KeyCode tecla, int cuadros = 1)
    {
        Input.Press(tecla);
        Cuadros(cuadros);
        Input.Release(tecla);
        Cuadros(1);
    }

    public static void Clic(string boton)
    {
        Object.FindObjectsOfType<Button>().First(b => b.name == boton).onClick.Invoke();
        Cuadros(1);
    }

    // The text shown under that name, or null when none is on screen.
    public static string Texto(string nombre) => Object.FindObjectsOfType<Text>().FirstOrDefault(t => t.name == nombre)?.text;

    public static T Uno<T>() where T : Object => Object.FindObjectOfType<T>();
}

using UnityEngine.SceneManagement;
using UnityEngine;

public class BottonReturn : MonoBehaviour
{
    public GameObject character;

    // metodos para volver al buner lugar seguro
    public void volverAlBunker()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);


    }

    // rutina que reinicia items para evitar suerte de fovores
    public void reiniciar()
    {
         // desactiva habiltidades por si quedarno prendidas
        resetItems();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void resetItems(){
      
        Script001.boost = false;
        Script003.waterChange = false;
        Script005.excavaDrill = false;
        Script007.ironBoots = false;
        Script009.flute = false;
        Script010.armor = false;
        Script011.wings = false;
        Script015.amulet = false;
        Script016.rose = false;
        Script017.shovel = false;
        Script020.pearl =false;
        Script021.canteen = false;
    }
   
}

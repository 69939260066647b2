using UnityEngine.SceneManagement;
using UnityEngine;

public class BottonReturn : MonoBehaviour
{
    public GameObject character;

    // metodos para volver al buner lugar seguro
    public void volverAlBunker()
    {
        // Goes to the scene one build index below the current one.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);


    }

    // rutina que reinicia items para evitar suerte de fovores
    public void reiniciar()
    {
         // desactiva habiltidades por si quedarno prendidas
        resetItems();
        // Static flags outlive a scene load, so they are cleared before reloading this scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void resetItems(){
      
        BoostItem.boost = false;
        WaterChangeItem.waterChange = false;
        ExcavaDrillItem.excavaDrill = false;
        IronBootsItem.ironBoots = false;
        FluteItem.flute = false;
        ArmorItem.armor = false;
        WingsItem.wings = false;
        AmuletItem.amulet = false;
        RoseItem.rose = false;
        ShovelItem.shovel = false;
        PearlItem.pearl =false;
        CanteenItem.canteen = false;
    }
   
}

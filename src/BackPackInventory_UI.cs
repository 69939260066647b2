/*
 * Builds a grid of slot images from an inventory. Awake finds the container and its template slot.
 * SetInventory stores the inventory, then clones the template once per resource, so Awake must run
 * before SetInventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackPackInventory_UI : MonoBehaviour
{
    private Inventario inventario;
    private Transform contenedorItem;
    private Transform modeloContenedorItem;

    private void Awake()
    {
        contenedorItem =  transform.Find("BackPackInventoryInterface");
        modeloContenedorItem =  contenedorItem.Find("resourceSlotTemplate");
    }

    public void SetInventory(Inventario inventario){
        this.inventario = inventario;
        actualizarItems();
    }

    private void actualizarItems(){
        
        
        int x = 0;
        int y = 0;
        float xSpacing = 30f;
        foreach (Resource resource in inventario.listaDeRecursos()){
          
            var itemClone = Instantiate(modeloContenedorItem, contenedorItem);
            RectTransform itemRectTransform = itemClone.GetComponent<RectTransform>();
            // Clones take the template's active state, so each one is switched on here.
            itemRectTransform.gameObject.SetActive(true);
           
            
            itemRectTransform.anchoredPosition = new Vector2(x * xSpacing, y * xSpacing);
            Image image = itemRectTransform.Find("image").GetComponent<Image>();
            image.sprite = resource.GetSprite();
            x++;
            // Five slots per row: x runs 0 to 4, so the sixth resource wraps to x = 0, y = 1 and
            // is anchored at (0, 30).
            if(x > 4){
                x = 0;
                y++;
            }

        }
    }
}

using System.Collections.Generic;
using UnityEngine;

public class Inventario
{

    /// <summary>
    /// Holds null and duplicates as given; there is no check.
    /// </summary>
    private List<Resource> resourcesList;

    public Inventario()    //Constructor de la clase
    {
        //Se inicia la variable
        resourcesList = new List<Resource>();
    }
    public void addResource(Resource recurso)  //Método para añadir todo tipo de elemento, ya sea arma, armadura o comida
    {
        resourcesList.Add(recurso); //El arma, armadura o comida se añadirá a la lista
    }
    public List<Resource> listaDeRecursos()   //Método para que lectura de los ítems de arermería, armadura y comida de los que dispone actualmente el jugador
    {
        // The list itself is returned, not a copy, so changes by the caller change the inventory.
        return resourcesList;   //Devuelve la variable local "resourcesList"
    }

}

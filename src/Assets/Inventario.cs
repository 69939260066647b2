using System.Collections.Generic;
using UnityEngine;

public class Inventario
{

    private List<Resources> resourcesList;

    public Inventario()    //Constructor de la clase
    {
        //Se inicia la variable
        resourcesList = new List<Resources>();
    }
    public void addResource(Resources recurso)  //Método para añadir todo tipo de elemento, ya sea arma, armadura o comida
    {
        resourcesList.Add(recurso); //El arma, armadura o comida se añadirá a la lista
    }
    public List<Resources> listaDeRecursos()   //Método para que lectura de los ítems de arermería, armadura y comida de los que dispone actualmente el jugador
    {
        return resourcesList;   //Devuelve la variable local "resourcesList"
    }

}

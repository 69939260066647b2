/*
 * Pairs a resource type with an amount and maps the type to its sprite, read from fields of the
 * shared datosDeRecursos.Instance. It is a plain class, not a component, so it is created with new
 * rather than attached to objects.
 */
using UnityEngine;

//*********************************************Recuadro Recurso*********************************
public class Resource
{
    public resourceType tipoDeRecurso;
    public int cantidad;

    // retorna los sprites (imagenes) de los resources
    //Si es una moneda o si no se guarda el sprite como imagen
    public Sprite GetSprite()
    {
        // default shares the moneda branch, so any value outside the enum returns the coin sprite
        // instead of failing.
        switch (tipoDeRecurso)
        {
            default:
            case resourceType.moneda:
                return datosDeRecursos.Instance.monedaSprite;
            case resourceType.bateria:
                return datosDeRecursos.Instance.bateriaSprite;
            case resourceType.tronco:
                return datosDeRecursos.Instance.troncoSprite;
            case resourceType.hueso:
                return datosDeRecursos.Instance.huesoSprite;
            case resourceType.barraMetal:
                return datosDeRecursos.Instance.barraMetalSprite;
            case resourceType.perla:
                return datosDeRecursos.Instance.perlaSprite;
            case resourceType.magneto:
                return datosDeRecursos.Instance.magnetoSprite;
            case resourceType.pezMuerto:
                return datosDeRecursos.Instance.pezMuertoSprite;
            case resourceType.piedraIgnita:
                return datosDeRecursos.Instance.piedraIgnitaSprite;
            case resourceType.tela:
                return datosDeRecursos.Instance.telaSprite;
            case resourceType.placaMetal:
                return datosDeRecursos.Instance.placaMetalSprite;
        }
    }

    /// <summary>
    /// Eleven kinds, numbered from 0 in order, so moneda is 0 and placaMetal is 10; reordering them
    /// changes the number each name maps to.
    /// </summary>
    public enum resourceType
    {
        moneda,
        bateria,
        tronco,
        hueso,
        barraMetal,
        perla,
        magneto,
        pezMuerto,
        piedraIgnita,
        tela,
        placaMetal
    }
}

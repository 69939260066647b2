/*
 * Checks the desert obstacles and scenery one component at a time, each built by hand from tagged
 * boxes placed by coordinates. A runner made by Corredor moves only by its body velocity, so
 * contact happens after a known number of frames. Positions are sampled after fixed frame counts,
 * some of them at a changed Time.deltaTime, to check speeds per second, lifetimes, the parallax
 * and the backpack slot layout. Random is seeded where geysers fire by chance, and only a range of
 * outcomes is asserted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;
using static Scenes;

public class DesiertoTests
{
    /// <summary>
    /// Builds a 1x1 Player-tagged box at the origin whose body keeps the given horizontal velocity.
    /// </summary>
    static GameObject Corredor(float velocidad)
    {
        var corredor = Obj("Corredor", null, 0, 0, "Player", true, 1, 1);
        corredor.AddComponent<Rigidbody2D>().velocity = new Vector2(velocidad, 0);
        return corredor;
    }

    [Fact]
    public void Estepicursor_escorpion_y_serpiente_avanzan_y_desaparecen()
    {
        Nuevo();
        var rodante = Cosa("MinorHazard", 10, 0);
        rodante.AddComponent<Rigidbody2D>();
        var mecanica = rodante.AddComponent<EstepicursorMechanics>();
        mecanica.speedMov = -3;
        mecanica.speedRot = 90;
        mecanica.estepicursor = rodante.transform;
        var escorpion = Cosa("Animal", 10, 4);
        escorpion.AddComponent<Rigidbody2D>();
        var pasos = escorpion.AddComponent<ScorpMove>();
        Cosa("Barrera", -2, 4);
        var serpiente = Cosa("Animal", 10, -4);
        var ondas = serpiente.AddComponent<SerpentMove>();
        ondas.rb = serpiente.AddComponent<Rigidbody2D>();
        Cosa("BarreraA", 10, -2, 40);
        Cuadros(60);
        // Starting at x 10, a speed of -3 over 60 frames of 1/60 s ends near 7, and a rotation of
        // 90 per second gives 90 degrees.
        Assert.InRange(rodante.transform.position.x, 6.9f, 7.1f);
        Assert.Equal(90f, rodante.transform.eulerAngles.z, 3);
        Assert.Contains(pasos.velocidadMovimiento, new[] { -3, -5, -7, -10 });
        // The scorpion's speed is one of four values, and after one second its x equals 10 plus
        // that speed.
        Assert.Equal(10f + pasos.velocidadMovimiento, escorpion.transform.position.x, 0);
        Assert.True(ondas.cambio);
        Assert.True(serpiente.transform.position.x < 10);
        Cuadros(180);
        // The scorpion is gone by frame 240, while the tumbleweed lasts until after the next 300
        // frames.
        Assert.Null(Uno<ScorpMove>());
        Assert.NotNull(Uno<EstepicursorMechanics>());
        Cuadros(5 * 60);
        Assert.Null(Uno<EstepicursorMechanics>());
        float y = serpiente.transform.position.y;
        Cuadros(60);
        float porSegundo = serpiente.transform.position.y - y;
        Time.deltaTime = 1f / 30;
        Cuadros(30);
        // Sixty frames at 1/60 s move the snake by porSegundo; thirty frames at 1/30 s are one
        // more second, so the total must be y plus twice porSegundo.
        Assert.Equal(y + 2 * porSegundo, serpiente.transform.position.y, 2);
    }

    [Fact]
    public void Estepicursor_se_rompe_y_el_escorpion_muere_con_botas_al_tocar_al_jugador()
    {
        Nuevo();
        Corredor(0);
        Cosa("MinorHazard", 0.5f, 0).AddComponent<EstepicursorMechanics>().estepicursor = Obj("Rueda").transform;
        Cosa("Animal", 0.5f, 0).AddComponent<ScorpMove>();
        Cuadros(2);
        // On contact with the runner, the tumbleweed is destroyed but the scorpion survives
        // without boots.
        Assert.Null(Uno<EstepicursorMechanics>());
        Assert.NotNull(Uno<ScorpMove>());
        IronBootsItem.ironBoots = true;
        var otro = Cosa("Animal", 5, 0);
        otro.AddComponent<Rigidbody2D>();
        otro.AddComponent<ScorpMove>();
        Cuadros(150);
        // With iron boots on, the second scorpion dies when it reaches the runner, so only the
        // first one is left.
        Assert.Single(Object.FindObjectsOfType<ScorpMove>());
    }

    [Fact]
    public void Agua_resistencias_hoyo_y_geiser_reaccionan_al_jugador()
    {
        Nuevo();
        // The seed fixes which geysers fire, yet the test asserts only that between 1 and 15 of
        // the 40 spouts are active.
        Random.InitState(7);
        var corredor = Corredor(6);
        corredor.AddComponent<WaterRecollector>();
        Cosa("Plus", 2, 0).AddComponent<Water>();
        Cosa("MinorHazard", 4, 0).AddComponent<HazardResistance>().resistance = 1;
        var roca = Cosa("Hazard", 6, 0).AddComponent<HazardResistance2>();
        roca.resistance = 1;
        var hoyo = Cosa("Hoyo", 8, 0).AddComponent<Hollow>();
        hoyo.hitbox = Obj("Hueco", hoyo.transform, active: false);
        var chorros = Enumerable.Range(0, 40).Select(i =>
        {
            var geiser = Cosa("Geiser", 10 + i * 2, 0).AddComponent<GeiserMechanics>();
            return geiser.waterSpoutHBox = Obj("Chorro", geiser.transform);
        }).ToArray();
        Cuadros(2);
        Assert.All(chorros, c => Assert.False(c.activeSelf));
        Cuadros(130);
        // At speed 6 over 130 frames, the runner collects the water, breaks the minor hazard with
        // resistance 1 and opens the hollow, while the rock survives without the drill.
        Assert.Null(Uno<Water>());
        Assert.True(WaterRecollector.check);
        Assert.Null(Uno<HazardResistance>());
        Assert.NotNull(Uno<HazardResistance2>());
        Assert.True(hoyo.hitbox.activeSelf);
        ExcavaDrillItem.excavaDrill = true;
        // With the drill on, a rock placed 3 ahead must be gone within the next 900 frames.
        var otra = Cosa("Hazard", corredor.transform.position.x + 3, 0).AddComponent<HazardResistance2>();
        otra.resistance = 1;
        Cuadros(60 * 15);
        Assert.DoesNotContain(Object.FindObjectsOfType<HazardResistance2>(), r => r == otra);
        Assert.InRange(chorros.Count(c => c.activeSelf), 1, 15);
    }

    [Fact]
    public void Monticulo_se_cava_con_la_flecha_y_suelta_su_objeto_y_el_sacrificio_muestra_un_espiritu()
    {
        Nuevo();
        Corredor(0);
        var monticulo = Cosa("Item", 0, 0).AddComponent<ItemHummock>();
        monticulo.hummockSpan = 20;
        monticulo.items = new[] { Prefab(Obj("Objeto")) };
        monticulo.items[0].AddComponent<BoostItem>();
        monticulo.limit = Obj("Limite", monticulo.transform);
        monticulo.spR = monticulo.gameObject.AddComponent<SpriteRenderer>();
        monticulo.sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        monticulo.mont = monticulo.transform;
        var altar = Add<SacrificeManager>("Altar");
        altar.spirit = Enumerable.Range(0, 4).Select(i => Obj("Espiritu", altar.transform, active: false)).ToArray();
        // The item stays hidden until the mound is dug with Right, which hides the limit, shows
        // the third sprite and drops the item at (4.25, 0.5).
        Cuadros(2);
        Assert.Null(Uno<BoostItem>());
        Tecla(KeyCode.RightArrow);
        Assert.False(monticulo.limit.activeSelf);
        Assert.Same(monticulo.sprites[2], monticulo.spR.sprite);
        var objeto = Uno<BoostItem>().transform.position;
        Assert.Equal((4.25f, 0.5f), (objeto.x, objeto.y));
        // An altar with four spirits shows exactly one, and an altar with a single spirit shows
        // that one.
        Assert.Equal(1, altar.spirit.Count(e => e.activeSelf));
        var solo = Add<SacrificeManager>("Solo");
        solo.spirit = new[] { Obj("Espiritu", solo.transform, active: false) };
        Cuadros(1);
        Assert.True(solo.spirit[0].activeSelf);
    }

    [Fact]
    public void Fondo_con_paralaje_que_se_repite_cielo_y_camara_que_sigue()
    {
        Nuevo();
        var camara = Obj("Camara");
        var fondo = Add<Scrolling>("Fondo");
        fondo.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(40, 1);
        fondo.cam = camara;
        fondo.parallaxEffect = 0.5f;
        var cielo = Add<skyMovement>("Cielo");
        cielo.Xmovement = 0.5f;
        var sigue = Add<FollowCam>("Sigue");
        sigue.jugador = Obj("Jugador", null, 10, 0);
        sigue.camaraDeJuego = camara.AddComponent<Camera>();
        Cuadros(2);
        // The camera stays 4.75 ahead of the player at 10. The background sits at half the camera
        // x, 7.375, and the sky moves 0.5 per frame, reaching 1 after two frames.
        Assert.Equal(14.75f, camara.transform.position.x);
        Assert.Equal(7.375f, fondo.transform.position.x);
        Assert.Equal(1f, cielo.transform.position.x);
        sigue.jugador.transform.position = new Vector3(100, 0, 0);
        Cuadros(3);
        // After the player jumps to 100, the camera is at 104.75, and the background adds one
        // 40-wide repeat to half of that: 40 + 52.375.
        Assert.Equal(40 + 104.75f * 0.5f, fondo.transform.position.x);
    }

    [Fact]
    public void Mochila_pone_un_espacio_por_recurso_cinco_por_fila_con_su_imagen()
    {
        Nuevo();
        var datos = Add<datosDeRecursos>("Datos");
        datos.monedaSprite = new Sprite();
        datos.perlaSprite = new Sprite();
        var mochila = Add<BackPackInventory_UI>("Mochila");
        var contenedor = Obj("BackPackInventoryInterface", mochila.transform).transform;
        var modelo = Obj("resourceSlotTemplate", contenedor, active: false);
        modelo.AddComponent<RectTransform>();
        Add<Image>("image", modelo.transform);
        Cuadros(1);
        var inventario = new Inventario();
        // Six resources are added: five coins and then one pearl as the sixth.
        for (int i = 0; i < 6; i++) inventario.addResource(new Resource { tipoDeRecurso = i == 5 ? Resource.resourceType.perla : Resource.resourceType.moneda });
        mochila.SetInventory(inventario);
        var espacios = Object.FindObjectsOfType<RectTransform>().Where(r => r.name == "resourceSlotTemplate(Clone)").ToList();
        Assert.Equal(6, espacios.Count);
        Assert.All(espacios, e => Assert.Same(contenedor, e.parent));
        // Slots are 30 apart with five per row, so the sixth wraps back to x 0 on the next row at
        // y 30.
        Assert.Equal(new[] { 0f, 30, 60, 90, 120, 0 }, espacios.Select(e => e.anchoredPosition.x));
        Assert.Equal(new[] { 0f, 0, 0, 0, 0, 30 }, espacios.Select(e => e.anchoredPosition.y));
        // Each slot's image child shows the sprite for its resource: five coin sprites followed by
        // the pearl sprite.
        Assert.Equal(Enumerable.Repeat(datos.monedaSprite, 5).Append(datos.perlaSprite), espacios.Select(e => e.Find("image").GetComponent<Image>().sprite));
    }
}

/*
 * Runs an endless side-scroller each frame. The camera follows jugador on x. Level blocks are
 * instantiated ahead of the player from prefab arrays until the static punteroDeJuego, the x where
 * the next block goes, passes the player's x plus spawnSeguro. The block count contador picks a
 * stage through blockIndicate: plain blocks first, then a choice block at counts 25, 46, 75 and
 * 115, each followed by an event, exit or trap block and a stage whose pool depends on indicador
 * and choiceIndicator. choiceMakerI, II and III make weighted random picks into choiceElection,
 * and phaseSelector places event blocks. The loss path reads statics of Player_SurvivorStats and
 * DistanceInterface.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ControladorDeCamara : MonoBehaviour {
    public GameObject jugador;
    public Camera camaraDeJuego;
    /// <summary>
    /// Static, so it is shared and outlives this instance. Start puts it back to -7, so the first
    /// blocks start left of the origin and go through the negative-pointer lead-in in Update.
    /// </summary>
    public static float punteroDeJuego = -7;
    /// <summary>
    /// Each prefab in these pools is read through GetComponent&lt;Bloque&gt;() and its tamaño, the
    /// width used both to place it and to advance punteroDeJuego.
    /// </summary>
    public GameObject[] basicPhase;
    public GameObject[] startingPhase;
    public GameObject[] startingPhasewaterPlus;
    public GameObject[] choicePhaseI;
    public GameObject[] runPhase;
    public GameObject[] runPhasewaterPlus;
    public GameObject[] choicePhaseII;
    public GameObject[] movementPhase;
    public GameObject[] movementPhasewaterPlus;
    public GameObject[] choicePhaseIII;
    /// <summary>
    /// Indexed directly: entries 5 to 9 by the weighted exit roll, entry 10 by the blockIndicate 21
    /// trap, and choiceIndicator itself when it is above 1, so the array must be long enough for
    /// those indices.
    /// </summary>
    public GameObject[] TSSRooms;
    /// <summary>
    /// Indexed by indicador 1 to 4 in phaseSelector; index 0 is not read by this class.
    /// </summary>
    public GameObject[] eventPhase;
    public GameObject[] rockKingdom;
    public GameObject[] cactusPalace;
    public GameObject[] tarPit;
    public GameObject[] geiserZone;
    public GameObject[] test;
    /// <summary>
    /// Pool for every block from contador 117 up to 999.
    /// </summary>
    public GameObject[] allPhaseRush;
    public bool loss = false;
    public GameObject loseScreen;
    public Text loseScreenText;
    public Button loseButton;
    public float score = 0;
    /// <summary>
    /// Static best distance; Start resets it to 0 and the loss path raises it when score is higher.
    /// </summary>
    public static float maxScore;
    /// <summary>
    /// Blocks placed so far, compared against fixed thresholds each frame to choose blockIndicate.
    /// Themed and event blocks add an extra step, and the negative-pointer lead-in takes one away.
    /// </summary>
    public int contador = 0;
    public bool specialEvent;
    /// <summary>
    /// Static theme selector: 1 cactusPalace, 2 rockKingdom, 3 geiserZone, 4 tarPit for stages 5, 7
    /// and 9, and also the eventPhase index for phaseSelector; any other value falls back to the
    /// choiceIndicator pools.
    /// </summary>
    public static int indicador = 0;
    /// <summary>
    /// Static index into the choice pools, written by the choiceMaker methods; when their indx is
    /// not 1 it keeps its last value.
    /// </summary>
    public static int choiceElection = 0;
    public int choiceProbs = 0;
    public int choiceSamples = 0;
    /// <summary>
    /// Set through indicatorGetter: 0 keeps the plain pools and places no exit block, 1 selects the
    /// waterPlus pools and a weighted exit room, above 1 picks TSSRooms[choiceIndicator], and 2 at
    /// count 26 places the trap room instead.
    /// </summary>
    public int choiceIndicator = 0;
    /// <summary>
    /// Stage code chosen from contador before the spawn loop; it stays fixed for every block placed
    /// in the same frame, even though contador changes inside the loop.
    /// </summary>
    public int blockIndicate = 0;
    public int progressIndx = 1;
    /// <summary>
    /// Look-ahead in x: blocks are placed until punteroDeJuego reaches the player's x plus this
    /// value. It is 20 in most stages and 7 at the choice counts, so fewer blocks follow a choice
    /// block in that frame.
    /// </summary>
    public float spawnSeguro = 10;
    /// <summary>
    /// pointer and references are copies of punteroDeJuego and of the player's x plus spawnSeguro,
    /// refreshed every frame; this class only writes them.
    /// </summary>
    public float pointer;
    public float references;
    public Player_SurvivorStats p;
    /// <summary>
    /// Static copy of contador, taken when the lose screen opens.
    /// </summary>
    public static int univContador = 0;
    /// <summary>
    /// Latches the lose screen so the Space press is handled once per run.
    /// </summary>
    public bool switcher = false;

    /// <summary>
    /// Statics keep their values when a new instance starts, so they are reset here along with the
    /// instance fields. blockIndicate and spawnSeguro are left alone; the first Update sets both
    /// from contador 0.
    /// </summary>
    private void Start() {//En start reseteo los puntajes de la camara y aplico formatos
        switcher = false;
        punteroDeJuego = -7;
        univContador = 0;
        loss = false;
        contador = 0;
        loseScreen.SetActive(false);
        indicador = 0;
        choiceElection = 0;
        choiceProbs = 0;
        choiceSamples = 0;
        choiceIndicator = 0;
        maxScore = 0;
        progressIndx = 1;
    }

    private void Update() {
        pointer = punteroDeJuego;
        references = jugador.transform.position.x + spawnSeguro;
        // score and loss come from static fields of DistanceInterface and Player_SurvivorStats, so
        // they hold whatever those scripts last wrote, this frame or the previous one depending on
        // script order.
        score = DistanceInterface.distancia;
        loss = Player_SurvivorStats.loss;
        if (!loss) {//si el player no ha perdido aprovecho y hago que la camara se mueva
            // Camera x tracks the player with a lead of 5 units, or 4.75 above speed 10; y and z
            // keep their scene values.
            if (Player_SurvivorStats.velocidadMovimiento <= 10) {//Ajuste de camara con velocidad de juego.
                camaraDeJuego.transform.position = new Vector3(jugador.transform.position.x + 5, camaraDeJuego.transform.position.y, camaraDeJuego.transform.position.z);
            }
            else if (Player_SurvivorStats.velocidadMovimiento>10) {
                camaraDeJuego.transform.position = new Vector3(jugador.transform.position.x + 4.75f, camaraDeJuego.transform.position.y, camaraDeJuego.transform.position.z);
            }
        }//Si no, en caso de perder, doy la opcion de reiniciar la stage
        else if (Input.GetKeyDown(KeyCode.Space) && !switcher) {
            loseScreen.SetActive(true);
            loseButton.Select();
            loseScreenText.text = "Has recorrido\n" + score.ToString("0.00") + "\nmetros";
            // The copy is made before pointsCalculator is called.
            univContador = contador;
            p.pointsCalculator();
            // The record only moves up within a run; Start sets it back to 0.
            if (score > maxScore) {maxScore = score;}//RECORD T-T
            switcher = true;
        }//AQUI INICIA LA RELACION LINEAR DE RELIEVE CON MAPEO. CADA ESTAGIO SIGUE UNA NUMERACION PREESTABLECIDA CON CIERTAS
         //PARTES DE FASE, PREPARADA PARA ACUMULAR CONTEXTO CONFORME TE VAS ALEJANDO DEL INICIO DUNNE
        if (contador<10) { spawnSeguro = 20; blockIndicate = 2; }
        else if (contador>=10 && contador < 25) { blockIndicate = 3;}
        else if (contador==25) { spawnSeguro = 7; blockIndicate = 4;}
        else if (contador==26) {
            // Count 26 follows the first choice block. A pending special event places its event
            // block at once through phaseSelector, outside the spawn loop. Otherwise
            // choiceIndicator 2 queues the trap room, any other nonzero value an exit room, and 0
            // goes straight to stage 5.
            spawnSeguro = 20;
            if (specialEvent){
                // For indicador 1 to 4, phaseSelector advances punteroDeJuego and contador itself,
                // so the next frame sees 27 and moves to stage 5. For other values it places
                // nothing. Clearing specialEvent stops it from firing again.
                phaseSelector(indicador);
                specialEvent = false;
            } else if (choiceIndicator==2){
                blockIndicate = 21;
            } else if (choiceIndicator!=0){
                blockIndicate = 20;
            }else{blockIndicate = 5;}
        }
        else if (contador>=27 && contador<46){blockIndicate = 5;}
        else if (contador == 46) { spawnSeguro = 7; blockIndicate = 6; }
        else if (contador == 47) {
            // Same pattern after the second choice block at 46, but without the trap option: any
            // nonzero choiceIndicator gives an exit room, else stage 7.
            spawnSeguro = 20;
            if (specialEvent){
                phaseSelector(indicador);
                specialEvent = false;
            } else if (choiceIndicator != 0){
                blockIndicate = 20;
            }else{blockIndicate = 7;}
        }
        else if (contador >= 48 && contador < 75){blockIndicate = 7;}
        else if (contador == 75) { spawnSeguro = 7; blockIndicate = 8; }
        else if (contador == 76) {
            // After the third choice block at 75; the default is stage 9.
            spawnSeguro = 20;
            if (specialEvent){
                phaseSelector(indicador);
                specialEvent = false;
            }else if (choiceIndicator != 0){
                blockIndicate = 20;
            }else{blockIndicate = 9;}
        }
        else if (contador >= 77 && contador < 115){blockIndicate = 9;}
        else if (contador == 115) { spawnSeguro = 7; blockIndicate = 10; }
        else if (contador == 116) {
            // After the fourth choice block at 115; the default is stage 11.
            spawnSeguro = 20;
            if (specialEvent)
            {
                phaseSelector(indicador);
                specialEvent = false;
            }
            else if (choiceIndicator != 0)
            {
                blockIndicate = 20;
            }
            else { blockIndicate = 11; }
        }
        else if (contador >= 117 && contador <1000){blockIndicate = 11;}
        else if (contador==1000){blockIndicate = 100;}
        // Each pass places one block at punteroDeJuego, moves the pointer by the block's tamaño
        // and adds 1 to contador at the end. Example: pointer 3, player at 0, spawnSeguro 20 and
        // blocks 10 wide give passes at 3 and 13, the pointer reaches 23, and the loop stops.
        while (punteroDeJuego < jugador.transform.position.x + spawnSeguro) {
            // Lead-in while the pointer is still negative at the start of a run. This is a
            // separate if, so the same pass also places the block for the current blockIndicate.
            // The decrement cancels the increment at the end, so the pass leaves contador
            // unchanged. Example: pointer -7 and a lead-in tamaño of 8 place it at x -6 and leave
            // the pointer at 1 before the stage block.
            if (punteroDeJuego < 0) {
                // Always entry 40 of basicPhase, offset by tamaño / 8 instead of the / 2 used
                // elsewhere.
                GameObject PhaseC = Instantiate(basicPhase[40]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 8, 0);
                punteroDeJuego += fase.tamaño;
                contador -= 1;
            }//Cada una de las fases se genera de la misma forma. A traves de prefabs llamados de arrays
            if (blockIndicate == 2) {
                // Unity's int Random.Range excludes its maximum, so this draws indices 0 to Length
                // - 2.
                int numeroDeFase = UnityEngine.Random.Range(0, basicPhase.Length-1);
                GameObject PhaseC = Instantiate(basicPhase[numeroDeFase]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                // Offset by half the width from the pointer, then the pointer moves by the full
                // width, so blocks are spaced by their widths along x at y 0.
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
            }
            else if (blockIndicate == 3) {
                int numeroDeFase = UnityEngine.Random.Range(0, startingPhase.Length);
                GameObject PhaseC = Instantiate(startingPhase[numeroDeFase]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
            }
            else if (blockIndicate == 4) {
                // For indx 1 this sets choiceElection to 4, 1, 2 or 5 before it is used as the
                // index.
                choiceMakerI(1);
                GameObject PhaseC = Instantiate(choicePhaseI[choiceElection]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
                // Read after the choice block is instantiated; the count 26 branch checks it on a
                // later frame.
                specialEvent = FateSpecialElection.SpecialConfirm;
            }
            else if (blockIndicate == 5) {
                // Themed stage: indicador 1 to 4 picks cactusPalace, rockKingdom, geiserZone or
                // tarPit and adds an extra 1 to contador, so each themed block counts twice.
                // Example: from 27, one themed block leaves contador at 29.
                if (indicador == 1){
                    int numeroDeFase = UnityEngine.Random.Range(0, cactusPalace.Length);
                    GameObject PhaseC = Instantiate(cactusPalace[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 2) {
                    int numeroDeFase = UnityEngine.Random.Range(0, rockKingdom.Length);
                    GameObject PhaseC = Instantiate(rockKingdom[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 3) {
                    int numeroDeFase = UnityEngine.Random.Range(0, geiserZone.Length);
                    GameObject PhaseC = Instantiate(geiserZone[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 4) {
                    int numeroDeFase = UnityEngine.Random.Range(0, tarPit.Length);
                    GameObject PhaseC = Instantiate(tarPit[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (choiceIndicator == 1) {
                    int numeroDeFase = UnityEngine.Random.Range(0, startingPhasewaterPlus.Length);
                    GameObject PhaseC = Instantiate(startingPhasewaterPlus[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else {
                    int numeroDeFase = UnityEngine.Random.Range(0, startingPhase.Length);
                    GameObject PhaseC = Instantiate(startingPhase[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } 
            }
            else if (blockIndicate == 6) {
                // Second choice block, drawn by choiceMakerII from choicePhaseII; specialEvent is
                // refreshed the same way as after the first.
                choiceMakerII(1);
                GameObject PhaseC = Instantiate(choicePhaseII[choiceElection]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
                specialEvent = FateSpecialElection.SpecialConfirm;
            }
            else if (blockIndicate == 7) {
                // Same theme and waterPlus choice as stage 5, with the runPhase pools as fallback.
                if (indicador == 1) {
                    int numeroDeFase = UnityEngine.Random.Range(0, cactusPalace.Length);
                    GameObject PhaseC = Instantiate(cactusPalace[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 2) {
                    int numeroDeFase = UnityEngine.Random.Range(0, rockKingdom.Length);
                    GameObject PhaseC = Instantiate(rockKingdom[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 3) {
                    int numeroDeFase = UnityEngine.Random.Range(0, geiserZone.Length);
                    GameObject PhaseC = Instantiate(geiserZone[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                }else if (indicador == 4) {
                    int numeroDeFase = UnityEngine.Random.Range(0, tarPit.Length);
                    GameObject PhaseC = Instantiate(tarPit[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (choiceIndicator == 1) {
                    int numeroDeFase = UnityEngine.Random.Range(0, runPhasewaterPlus.Length);
                    GameObject PhaseC = Instantiate(runPhasewaterPlus[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else {
                    int numeroDeFase = UnityEngine.Random.Range(0, runPhase.Length);
                    GameObject PhaseC = Instantiate(runPhase[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                }
            }
            else if (blockIndicate == 8) {
                // The draw depends on progressIndx, which Start sets to 1; with any other value
                // choiceElection keeps its last value.
                choiceMakerIII(progressIndx);
                GameObject PhaseC = Instantiate(choicePhaseIII[choiceElection]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
                specialEvent = FateSpecialElection.SpecialConfirm;
            }
            else if (blockIndicate == 9) {
                // Same choice again, with the movementPhase pools as fallback.
                if (indicador == 1) {
                    int numeroDeFase = UnityEngine.Random.Range(0, cactusPalace.Length);
                    GameObject PhaseC = Instantiate(cactusPalace[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 2) {
                    int numeroDeFase = UnityEngine.Random.Range(0, rockKingdom.Length);
                    GameObject PhaseC = Instantiate(rockKingdom[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 3) {
                    int numeroDeFase = UnityEngine.Random.Range(0, geiserZone.Length);
                    GameObject PhaseC = Instantiate(geiserZone[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (indicador == 4) {
                    int numeroDeFase = UnityEngine.Random.Range(0, tarPit.Length);
                    GameObject PhaseC = Instantiate(tarPit[numeroDeFase]);
                    contador += 1;
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (choiceIndicator == 1) {
                    int numeroDeFase = UnityEngine.Random.Range(0, movementPhasewaterPlus.Length);
                    GameObject PhaseC = Instantiate(movementPhasewaterPlus[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else {
                    int numeroDeFase = UnityEngine.Random.Range(0, movementPhase.Length);
                    GameObject PhaseC = Instantiate(movementPhase[numeroDeFase]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                }
            } else if (blockIndicate == 10) {
                // Fourth choice block: drawn with choiceMakerIII's weights but taken from
                // choicePhaseI.
                choiceMakerIII(progressIndx);
                GameObject PhaseC = Instantiate(choicePhaseI[choiceElection]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
                specialEvent = FateSpecialElection.SpecialConfirm;
            }
            else if (blockIndicate == 11) {
                // Final long stage from allPhaseRush, with no themed or waterPlus variants and no
                // extra count.
                int numeroDeFase = UnityEngine.Random.Range(0, allPhaseRush.Length);
                GameObject PhaseC = Instantiate(allPhaseRush[numeroDeFase]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
            }
            else if (blockIndicate == 20) {//ESTE BLOQUE CONTROLA COMO EXITS Y CONTROLA EL SIGUIENTE NUMERO DE GENERACION Y SU MECANICA 
                // choiceIndicator above 1 picks its own TSSRooms entry directly.
                if (choiceIndicator > 1) {//Controla los escape rooms
                    GameObject PhaseC = Instantiate(TSSRooms[choiceIndicator]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                } else if (choiceIndicator == 1) {//Genera puertas de exit al final de la stage
                    // Random.Range(1, 100) returns 1 to 99, mapped to TSSRooms 5 (1-65, 65 of 99),
                    // 6 (66-80, 15), 7 (81-90, 10), 8 (91-96, 6) or 9 (97-99, 3). Example: a roll
                    // of 83 places TSSRooms[7].
                    int numInt = UnityEngine.Random.Range(1, 100);
                    if (numInt >= 0 && numInt <= 65)
                    {
                        numInt = 5;
                    }
                    else if (numInt >= 66 && numInt <= 80)
                    {
                        numInt = 6;
                    }
                    else if (numInt >= 81 && numInt <= 90)
                    {
                        numInt = 7;
                    }
                    else if (numInt >= 91 && numInt <= 96)
                    {
                        numInt = 8;
                    }
                    else
                    {
                        numInt = 9;
                    }
                    GameObject PhaseC = Instantiate(TSSRooms[numInt]);
                    PhaseC.transform.SetParent(this.transform);
                    Bloque fase = PhaseC.GetComponent<Bloque>();
                    PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                    punteroDeJuego += fase.tamaño;
                }
            }
            else if (blockIndicate == 21) {//GENERA UN TRAP GRATUITO AL FINAL DE LA PHASE SI FUE ELEGIDO, NO PROVISTO
                // Fixed trap room at index 10; blockIndicate 21 is set only at count 26 when
                // choiceIndicator is 2.
                GameObject PhaseC = Instantiate(TSSRooms[10]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
            }
            else if (blockIndicate == 100) {//Condición raramente activada, completa el juego si se ha jugado mucho xd
                // Count 1000 switches to the test pool. Above 1000 no branch of the threshold
                // chain matches, so blockIndicate keeps its previous value.
                int numeroDeFase = UnityEngine.Random.Range(0, test.Length);
                GameObject PhaseC = Instantiate(test[numeroDeFase]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
            }
            // Counts every pass of the loop, whatever branch ran.
            contador += 1; 
        }
    }

    /// <summary>
    /// Weighted draw for the first choice block. choiceProbs 1 to 70 leads to a second roll: 1-60
    /// gives 4, 61-90 gives 1 and 91-99 gives 2, since Random.Range(1, 100) never returns 100.
    /// choiceProbs 71 to 99 gives 5 whatever the second roll. Example: 40 then 75 gives
    /// choiceElection 1.
    /// </summary>
    private void choiceMakerI(int indx) {//Genera las phase de decision
        choiceProbs = UnityEngine.Random.Range(1, 100);
        if (indx == 1) {
            if (choiceProbs >= 1 && choiceProbs <= 70) {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 60) {
                    choiceElection = 4;
                }
                else if (choiceSamples >= 61 && choiceSamples <= 90) {
                    choiceElection = 1;
                }
                else if (choiceSamples >= 91 && choiceSamples <= 100) {
                    choiceElection = 2;
                }
            } else if (choiceProbs >= 71 && choiceProbs <= 100) {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 45) {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 46 && choiceSamples <= 75) {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 76 && choiceSamples <= 100) {
                    choiceElection = 5;
                }
            }
        }
        // Logs the index, which may be a value left from an earlier call.
        Debug.Log("Numero de choice election =" + choiceElection.ToString());
    }
    /// <summary>
    /// Second choice draw: choiceProbs 1 to 60 then a second roll of 1-40 or 81-99 gives 4 and
    /// 41-80 gives 1; choiceProbs 61 to 99 gives 5. Example: 55 then 85 gives 4.
    /// </summary>
    private void choiceMakerII(int indx) {
        choiceProbs = UnityEngine.Random.Range(1, 100);
        if (indx == 1)
        {
            if (choiceProbs >= 1 && choiceProbs <= 60)
            {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 40)
                {
                    choiceElection = 4;
                }
                else if (choiceSamples >= 41 && choiceSamples <= 80)
                {
                    choiceElection = 1;
                }
                else if (choiceSamples >= 81 && choiceSamples <= 100)
                {
                    choiceElection = 4;
                }
            }
            else if (choiceProbs >= 61 && choiceProbs <= 100)
            {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 40)
                {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 41 && choiceSamples <= 70)
                {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 71 && choiceSamples <= 100)
                {
                    choiceElection = 5;
                }
            }
        }
    }
    /// <summary>
    /// Used for the third and fourth choice blocks: choiceProbs 1 to 50 then a roll of 1-40 or
    /// 71-99 gives 4 and 41-70 gives 1; 51 to 99 gives 5. Example: 30 then 50 gives 1. When indx is
    /// not 1, choiceProbs is still rolled but nothing is assigned.
    /// </summary>
    private void choiceMakerIII(int indx) {
        choiceProbs = UnityEngine.Random.Range(1, 100);
        if (indx == 1) {
            if (choiceProbs >= 1 && choiceProbs <= 50) {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 40) {
                    choiceElection = 4;
                }
                else if (choiceSamples >= 41 && choiceSamples <= 70) {
                    choiceElection = 1;
                }
                else if (choiceSamples >= 71 && choiceSamples <= 100) {
                    choiceElection = 4;
                }
            } else if (choiceProbs >= 51 && choiceProbs <= 100) {
                choiceSamples = UnityEngine.Random.Range(1, 100);
                if (choiceSamples >= 1 && choiceSamples <= 40) {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 41 && choiceSamples <= 75) {
                    choiceElection = 5;
                }
                else if (choiceSamples >= 76 && choiceSamples <= 100) {
                    choiceElection = 5;
                }
            }
        }
    }

    /// <summary>
    /// Places eventPhase[indicador] for indicador 1 to 4, advancing punteroDeJuego by its tamaño
    /// and contador by 1, and returns the value it was given. The parameter hides the static field
    /// of the same name.
    /// </summary>
    private int phaseSelector(int indicador) {
        switch (indicador) {
            case 1:
                GameObject PhaseC = Instantiate(eventPhase[indicador]);
                PhaseC.transform.SetParent(this.transform);
                Bloque fase = PhaseC.GetComponent<Bloque>();
                PhaseC.transform.position = new Vector2(punteroDeJuego + fase.tamaño / 2, 0);
                punteroDeJuego += fase.tamaño;
                contador += 1;
                return indicador;
            case 2:
                GameObject PhaseC2 = Instantiate(eventPhase[indicador]);
                PhaseC2.transform.SetParent(this.transform);
                Bloque fase2 = PhaseC2.GetComponent<Bloque>();
                PhaseC2.transform.position = new Vector2(punteroDeJuego + fase2.tamaño / 2, 0);
                punteroDeJuego += fase2.tamaño;
                contador += 1;
                return indicador;
            case 3:
                GameObject PhaseC3 = Instantiate(eventPhase[indicador]);
                PhaseC3.transform.SetParent(this.transform);
                Bloque fase3 = PhaseC3.GetComponent<Bloque>();
                PhaseC3.transform.position = new Vector2(punteroDeJuego + fase3.tamaño / 2, 0);
                punteroDeJuego += fase3.tamaño;
                contador += 1;
                return indicador;
            case 4:
                GameObject PhaseC4 = Instantiate(eventPhase[indicador]);
                PhaseC4.transform.SetParent(this.transform);
                Bloque fase4 = PhaseC4.GetComponent<Bloque>();
                PhaseC4.transform.position = new Vector2(punteroDeJuego + fase4.tamaño / 2, 0);
                punteroDeJuego += fase4.tamaño;
                contador += 1;
                return indicador;
        }
        // Reached for values outside 1 to 4; nothing is placed.
        return indicador;
    }

    /// <summary>
    /// Stores the choice that steers exit rooms and the waterPlus pools; Start clears it to 0.
    /// </summary>
    public void indicatorGetter(int basis) {
        choiceIndicator = basis;
    }
    /// <summary>
    /// Writes the static indicador, so the theme applies to every instance of this class and lasts
    /// until Start resets it.
    /// </summary>
    public void indicatorSpecialGetter(int basis){
        indicador = basis;
    }

} 

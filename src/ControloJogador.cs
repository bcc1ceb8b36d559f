/*
 * Runs a single-path game course. Start, when INICIO_JOGO is active, sets which objects are
 * visible, makes the course colliders solid, zeroes the counters, sends a first status post and
 * then hides INICIO_JOGO. Update does two kinds of work. Once per whole second it counts slow and
 * fast frame-rate ticks and posts a status string through PostData. Every frame it copies the
 * active avatar's fields and pose onto the other two avatars' ControloJogador components, applies
 * keys 1 to 5 and runs the per-level help. OnTriggerEnter moves contaNivelJogo from 2 to 8 as
 * tagged objects are touched, hiding each one and revealing the next, and Update reads that value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; //******************** para a contagem do tempo
using System;

/// <summary>
/// Update expects a ControloJogador on each of the three tag_avatar objects and copies fields
/// between them. Per-player state therefore stays alike by copying, not through one shared
/// instance. Start, Update and OnTriggerEnter use the Inspector references below without null
/// checks, so each one must be assigned.
/// </summary>
public class ControloJogador : MonoBehaviour
{

  //*******************************************
  //************ -> Envio de dados para o servidor
  //***********************************************************
  public string postDataURL = "http://game-data.example/save_player_data.php?"; // Requires URL

  //****************  -> nome ficheiro txt
  public string nomeFicheiroData;
  /// <summary>
  /// numAmbiente holds "HighRes" or "LowRes" (set by Start and keys 4 and 5). numAvatar holds
  /// "Avatar1" to "Avatar3". Both end the status string. nomeFicheiroData above is built by Start
  /// from "Windows_" plus the local time to the millisecond and is sent as fich on every post.
  /// </summary>
  public string numAmbiente;
  public string numAvatar;
  public int contaGravacao;

  /// <summary>
  /// This initial text is never posted, because Start and each once-per-second tick rebuild it
  /// first. The rebuilt form is seconds + "Segundos-" + rounded slow percentage + "%Lento-Nivel" +
  /// level + "-" + avatar + "-" + environment. At Start it reads
  /// 0Segundos-0%Lento-Nivel0-Avatar2-HighRes.
  /// </summary>
  public string pontoDeSituacaoJogo = "SEGUNDOS_ATUAIS,PERFORMANCE_ATUAL,NIVEL_ACTUAL,NUM_AVATAR,NUM_AMBIENTE";
  /// <summary>
  /// Next whole second of Time.time at which Update runs its tick. Starting at 1 means no tick
  /// happens during the first second.
  /// </summary>
  private int nextUpdate = 1;   //************* variavel grava em cada segundo


  //*******************************************
  //************ -> Contagem de tempos
  private float deltaTime;  // acerca do segundo analizado que pode ser X FPS
  /// <summary>
  /// Shown while the sampled frame rate is under 10 and hidden otherwise. It is switched only while
  /// contaNivelJogo is below 8, so after that it keeps its last state.
  /// </summary>
  public GameObject AvisoDeLentidao;
  /// <summary>
  /// Percentage of ticks counted as slow, from 0 to 100. It is displayed in IndiceDePerfornance_txt
  /// and sent inside the status string.
  /// </summary>
  private float IndiceDePerfornance;
  public UnityEngine.UI.Text IndiceDePerfornance_txt; // para aviso de lentidao
  /// <summary>
  /// Tick counters. Total rises once per tick before level 8, so it approximates seconds played and
  /// is sent as such. Each tick adds to exactly one of Lento or Rapido. Only Total and Rapido feed
  /// the percentage and are copied between avatars.
  /// </summary>
  private float ContagemFPS_Total;
  private float ContagemFPS_Lento;
  private float ContagemFPS_Rapido;


  IEnumerator PostData(string fich, string segundos, string performance, string nivel, string avatar, string percentagem)
  {

    // Cria o url de acesso ao servidor com os dados do jogo
    string post_url = postDataURL + "fich=" + WWW.EscapeURL(fich) + "&segundos=" + WWW.EscapeURL(segundos) + "&performance=" + performance + "&nivel=" + nivel + "&avatar=" + avatar + "&percentagem=" + percentagem;
    print("ROTINA ---- "+ post_url);

    // Post the URL to the site and create a download object to get the result.
    WWW data_post = new WWW(post_url);
    yield return data_post; // Wait until the download is done

    // error stays null on success. A failure is printed once with no retry, so that second's
    // status is simply not stored.
    if (data_post.error != null)
    {
      print("There was an error saving data: " + data_post.error);
    }
  }


  //*******************************************
  //************ -> Identificacao os vários GameObjects do menu e cenario principal
  //*******************************************
  //************ * menu

  public GameObject INICIO_JOGO;

  /// <summary>
  /// Three player and camera pairs chosen by keys 1, 2 and 3. Start and each of those keys leave
  /// exactly one pair active.
  /// </summary>
  public GameObject primeiraPessoa;
  public GameObject primeiraPessoaCam;

  public GameObject terceiraPessoa;
  public GameObject terceiraPessoaCam;

  public GameObject terceiraPessoa1;
  public GameObject terceiraPessoaCam1;

  /// <summary>
  /// Each _HighRes/_LowRes pair is switched together by keys 4 and 5, so exactly one object of each
  /// pair is active. Start picks the HighRes set.
  /// </summary>
  public GameObject BotaoHighRes;
  public GameObject BotaoLowRes;

  public GameObject Terreno_HighRes;
  public GameObject Terreno_LowRes;

  public GameObject Luz_HighRes;
  public GameObject Luz_LowRes;

  public GameObject Agua_HighRes;
  public GameObject Agua_LowRes;

  public GameObject Obj_NaoOriginais;

  /// <summary>
  /// Course markers revealed one at a time. Start shows only Lirio_1. Lirio_2 is shown by the
  /// Lirio_1_tag case, Lirio_3 by tag_paraquedas, Lirio_4 by Lirio_3_tag, Lirio_5 by the bridge
  /// check in Update and Lirio_6 by Lirio_5_tag.
  /// </summary>
  public GameObject Lirio_1;
  public GameObject Lirio_2;
  public GameObject Lirio_3;
  public GameObject Lirio_4;
  public GameObject Lirio_5;
  public GameObject Lirio_6;


  //*******************************************
  //************ * POP UPS ->bambus
  //********
  public GameObject canvas_pau_01;
  /// <summary>
  /// Bamboo pop-ups. tag_bamboo01 shows 01 to 03, 02 shows 04 and 05, 03 shows 06 and 07, 04 shows
  /// 08 and 09, 05 shows 10 and 11, and 06 shows 12 to 15. All are hidden in Start and hidden again
  /// every frame once the bridge condition in Update holds.
  /// </summary>
  public GameObject canvas_pau_02;
  public GameObject canvas_pau_03;

  public GameObject canvas_pau_04;
  public GameObject canvas_pau_05;

  public GameObject canvas_pau_06;
  public GameObject canvas_pau_07;

  public GameObject canvas_pau_08;
  public GameObject canvas_pau_09;

  public GameObject canvas_pau_10;
  public GameObject canvas_pau_11;

  public GameObject canvas_pau_12;
  public GameObject canvas_pau_13;
  public GameObject canvas_pau_14;
  public GameObject canvas_pau_15;


  //*******************************************
  //************ * POP UPS ->chapas
  //********
  public GameObject canvas_chapa01;
  /// <summary>
  /// Each is shown by its own tag_chapa case and hidden along with the bamboo pop-ups.
  /// </summary>
  public GameObject canvas_chapa02;
  public GameObject canvas_chapa03;

  /// <summary>
  /// Hidden in Start and turned on by Update once every chapa and bamboo object is inactive.
  /// </summary>
  public GameObject tag_ponteAutosustentada;

  //*******************************************
  //************ * cenario principal
  //********
  public GameObject cubosEPaus;
  /// <summary>
  /// Start makes the colliders of these nine objects and of cubosEPaus solid. The Lirio_4_tag case
  /// turns these nine into triggers, and Lirio_6_tag does the same for cubosEPaus. When all nine
  /// are inactive, Update opens the bridge.
  /// </summary>
  public GameObject chapa01;
  public GameObject chapa02;
  public GameObject chapa03;

  public GameObject bamboo01;
  public GameObject bamboo02;
  public GameObject bamboo03;
  public GameObject bamboo04;
  public GameObject bamboo05;
  public GameObject bamboo06;

  public GameObject paus_animacao;

  //*******************************************
  //************ * Lirios
  //********

  public GameObject tag_canva_lirio1_cor;
  /// <summary>
  /// Each Lirio case hides the previous colour canvas and shows its own. When the markers are
  /// touched in order, one colour canvas is on at a time after the first.
  /// </summary>
  public GameObject tag_canva_lirio2_cor;
  public GameObject tag_canva_lirio3_cor;
  public GameObject tag_canva_lirio4_cor;
  public GameObject tag_canva_lirio5_cor;
  public GameObject tag_canva_lirio6_cor;

  /// <summary>
  /// Key hints for A, D, S, W, the mouse and Space. Update drives them only while contaNivelJogo is
  /// 1, and the Lirio_1_tag case hides them all.
  /// </summary>
  public GameObject tag_canva_letraA;
  public GameObject tag_canva_letraD;
  public GameObject tag_canva_letraS;
  public GameObject tag_canva_letraW;
  public GameObject tag_canva_rato;
  public GameObject tag_canva_teclaSPACE;

  public GameObject tag_paraquedas;


  //*******************************************
  //************ * avatarsS

  public GameObject tag_avatar_1;
  /// <summary>
  /// Whichever of these three avatar roots is active acts as the source when Update copies state
  /// and pose to the other two.
  /// </summary>
  public GameObject tag_avatar_2;
  public GameObject tag_avatar_3;

  //*******************************************
  //************ * NIVEL
  //********

  public int contaNivelJogo;
  private int contaPausCubosSolidos;


  /// <summary>
  /// contaNivelJogo, above, is 0 at Start and 1 after the first Update. It then rises from 2 to 8
  /// as OnTriggerEnter handles Lirio_1_tag through tag_CubosEPaus. The flowChart objects here are
  /// turned on as it rises, and only Start turns them off.
  /// </summary>
  public GameObject flowChart_00;
  public GameObject flowChart_01;
  public GameObject flowChart_02;
  public GameObject flowChart_03;
  public GameObject flowChart_04;
  public GameObject flowChart_05;
  public GameObject flowChart_07;
  public GameObject flowChart_08;


  /// <summary>
  /// Screens hidden in Start and shown by later steps. TelaParaquedas comes from tag_paraquedas,
  /// TelaPonte from the bridge check, TelaPerspetiva from Lirio_5_tag, and TelaGeometricos with
  /// both shapes from tag_CubosEPaus.
  /// </summary>
  public GameObject TelaPerspetiva;
  public GameObject TelaParaquedas;

  public GameObject TelaPonte;
  public GameObject TelaGeometricos;

  public GameObject GeometricoCubo;
  public GameObject GeometricoPiramide;


  //*******************************************
  //************ * TEMPO
  //********

  public UnityEngine.UI.Text tempo_de_jogo;
  /// <summary>
  /// Receives a copy of whatever text tempo_de_jogo shows at that moment, in the Lirio_2_tag and
  /// Lirio_3_tag cases. This class never writes tempo_de_jogo itself.
  /// </summary>
  public UnityEngine.UI.Text tempo_de_jogo_feito;



  // Use this for initialization
  //*******************************************
  //************ INICIO
  //********
  void Start()
  {


    // Setup runs only while INICIO_JOGO is active, and it hides INICIO_JOGO at the end. A later
    // Start on another instance that sees the same object inactive therefore skips all of this,
    // including the first post.
    if (INICIO_JOGO.activeSelf)
    {

      //*******************************************
      //************ -> Envio de dados para o servidor
      //**********************
      postDataURL = "http://game-data.example/save_player_data.php?";

      //*******************************************
      //************  -> MENU        configuração do arranque do jogo
      //********
      primeiraPessoa.SetActive(false);
      primeiraPessoaCam.SetActive(false);

      terceiraPessoa.SetActive(true);
      terceiraPessoaCam.SetActive(true);

      terceiraPessoa1.SetActive(false);
      terceiraPessoaCam1.SetActive(false);


      BotaoHighRes.SetActive(true);
      BotaoLowRes.SetActive(false);

      Terreno_LowRes.SetActive(false);
      Terreno_HighRes.SetActive(true);

      Luz_LowRes.SetActive(false);
      Luz_HighRes.SetActive(true);

      Agua_LowRes.SetActive(false);
      Agua_HighRes.SetActive(true);


      //*******************************************
      //************ -> Envio de dados para o servidor
      //********
      Debug.Log("Unity Win StandAlone");
      // The format yyyyMMdd_HHmm_ss.fff gives each start its own fich value down to the
      // millisecond. The value is later copied to the other avatars so all posts share it.
      nomeFicheiroData = "Windows_" + System.DateTime.Now.ToString("yyyyMMdd_HHmm_ss.fff");
      numAmbiente = "HighRes";
      numAvatar = "Avatar2";
      // Level 0 makes the first Update run case 0 once and move on to level 1.
      contaNivelJogo = 0;


      //*******************************************
      //************  -> cenario         configuração do arranque do jogo
      //********
      Obj_NaoOriginais.SetActive(false);

      //*******************************************
      //************ -> Pop-ups off do inicio
      //********
      canvas_pau_01.SetActive(false);
      canvas_pau_02.SetActive(false);
      canvas_pau_03.SetActive(false);

      canvas_pau_04.SetActive(false);
      canvas_pau_05.SetActive(false);

      canvas_pau_06.SetActive(false);
      canvas_pau_07.SetActive(false);

      canvas_pau_08.SetActive(false);
      canvas_pau_09.SetActive(false);

      canvas_pau_10.SetActive(false);
      canvas_pau_11.SetActive(false);

      canvas_pau_12.SetActive(false);
      canvas_pau_13.SetActive(false);
      canvas_pau_14.SetActive(false);
      canvas_pau_15.SetActive(false);


      canvas_chapa01.SetActive(false);
      canvas_chapa02.SetActive(false);
      canvas_chapa03.SetActive(false);

      tag_ponteAutosustentada.SetActive(false);

      //*******************************************
      //************ -> Lirios off do inicio
      //********
      Lirio_1.SetActive(true);
      // Only the first marker is visible at the start; the others appear through the chain listed
      // at the Lirio fields.
      Lirio_2.SetActive(false);
      Lirio_3.SetActive(false);
      Lirio_4.SetActive(false);
      Lirio_5.SetActive(false);
      Lirio_6.SetActive(false);

      //*******************************************
      //************ -> Aviso de lentidao
      //********
      AvisoDeLentidao.SetActive(false);

      // Zeroing here means the first tick gives a Total of 1 and a percentage of exactly 0 or 100.
      ContagemFPS_Total = 0;
      ContagemFPS_Lento = 0;
      ContagemFPS_Rapido = 0;
      IndiceDePerfornance = 0;

      //*******************************************
      //************ -> Canvas_cor lirio
      //********
      tag_canva_lirio1_cor.SetActive(false);
      tag_canva_lirio2_cor.SetActive(false);
      tag_canva_lirio3_cor.SetActive(false);
      tag_canva_lirio4_cor.SetActive(false);
      tag_canva_lirio5_cor.SetActive(false);
      tag_canva_lirio6_cor.SetActive(false);

      //*******************************************
      //************ -> Canvas_instrucoes
      //********
      tag_canva_letraA.SetActive(false);
      tag_canva_letraD.SetActive(false);
      tag_canva_letraS.SetActive(false);
      tag_canva_letraW.SetActive(false);
      tag_canva_rato.SetActive(false);
      tag_canva_teclaSPACE.SetActive(false);


      paus_animacao.SetActive(false);


      //*******************************************
      //************  -> FLOW CHART        configuração do arranque do jogo
      //********
      flowChart_00.SetActive(true);
      flowChart_01.SetActive(false);
      flowChart_02.SetActive(false);
      flowChart_03.SetActive(false);
      flowChart_04.SetActive(false);
      flowChart_05.SetActive(false);
      flowChart_07.SetActive(false);
      flowChart_08.SetActive(false);

      TelaPerspetiva.SetActive(false);
      TelaParaquedas.SetActive(false);

      TelaPonte.SetActive(false);
      TelaGeometricos.SetActive(false);

      GeometricoCubo.SetActive(false);
      GeometricoPiramide.SetActive(false);


      //*************************************
      //******************* Colliders dos CUBOS

      BoxCollider BC_CuboPau = cubosEPaus.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_chapa01 = chapa01.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_chapa02 = chapa02.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_chapa03 = chapa03.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo01 = bamboo01.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo02 = bamboo02.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo03 = bamboo03.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo04 = bamboo04.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo05 = bamboo05.gameObject.GetComponent<BoxCollider>();
      BoxCollider BC_bamboo06 = bamboo06.gameObject.GetComponent<BoxCollider>();

      // isTrigger false makes these solid colliders at the start. The Lirio_4_tag and Lirio_6_tag
      // cases later turn them into triggers for the tag_bamboo, tag_chapa and tag_CubosEPaus
      // cases.
      BC_CuboPau.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_chapa01.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_chapa02.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_chapa03.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo01.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo02.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo03.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo04.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo05.gameObject.GetComponent<BoxCollider>().isTrigger = false;
      BC_bamboo06.gameObject.GetComponent<BoxCollider>().isTrigger = false;

      //*************************************


      pontoDeSituacaoJogo = (ContagemFPS_Total) + "Segundos-" + IndiceDePerfornance.ToString("0.") + "%Lento-Nivel" + contaNivelJogo + "-" + numAvatar + "-" + numAmbiente;
      // Sends the level 0 status at once, without waiting for the first tick at one second.
      StartCoroutine(PostData(nomeFicheiroData, pontoDeSituacaoJogo, string.Empty, string.Empty, string.Empty, string.Empty));


      INICIO_JOGO.SetActive(false);

    }
  }


  // Update is called once per frame
  //*******************************************
  //************ EXECUTADO EM CADA FRAME
  //********
  void Update()
  {

    //*******************************************
    //****************  -> Envio de dados e contagem de tempo para o servidor HOST
    //******  saber quanto tempo o jogador
    //******  esteve em cada nivel
    //******  uma vez por segundo
    if (Time.time >= nextUpdate)
    {

      // Set to the next whole second rather than nextUpdate + 1, so a long frame yields one tick
      // instead of a burst. For example, a frame at Time.time 3.27 sets 4. If the next frame comes
      // at 5.9, it ticks once and sets 6.
      nextUpdate = Mathf.FloorToInt(Time.time) + 1;
      // ***********************
      // Outra hipotese para averiguar o Frame per Second (FPS)
      // *********************
      deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
      float msec = deltaTime * 1000.0f;
      float fps = 1.0f / deltaTime;



      // Level 8, set by tag_CubosEPaus, stops counting. The percentage and the warning then freeze
      // while posting goes on.
      if (contaNivelJogo < 8)
      {


        ContagemFPS_Total++;


        // Under 10 fps here means a smoothed frame time above 0.1 s.
        if (fps < 10.0f)
        {

          AvisoDeLentidao.SetActive(true);

          ContagemFPS_Lento++;
        }
        else
        {
          AvisoDeLentidao.SetActive(false);
          ContagemFPS_Rapido++;
        }
        // The current tick is classified first, so it counts as slow or fast. Total is at least 1
        // here, so there is no division by zero.
        IndiceDePerfornance = (ContagemFPS_Total - ContagemFPS_Rapido) / ContagemFPS_Total * 100;
        // For example, a Total of 20 and Rapido of 15 give 5 / 20 * 100 = 25, shown as "25% do
        // percurso lento". Format "0." rounds to a whole number.
        IndiceDePerfornance_txt.text = IndiceDePerfornance.ToString("0.") + "% do percurso lento";

      }

      //*******************************************
      //************ -> Envio de dados para o servidor
      //***********************************************************
      pontoDeSituacaoJogo = (ContagemFPS_Total) + "Segundos-" + IndiceDePerfornance.ToString("0.") + "%Lento-Nivel" + contaNivelJogo + "-" + numAvatar + "-" + numAmbiente;
      // Posts on every tick, including after level 8. The string uses this instance's fields,
      // which the avatar copy below may have set from the active avatar in an earlier frame.
      StartCoroutine(PostData(nomeFicheiroData, pontoDeSituacaoJogo, string.Empty, string.Empty, string.Empty, string.Empty));
    }//END uma vez por segundo
    //*******************************************




    //*******************************************
    //************ -> define qual pessoa buscar identidade na avatar do jogo
    //********
    Transform myTransform1 = tag_avatar_1.gameObject.GetComponent<Transform>();
    Transform myTransform2 = tag_avatar_2.gameObject.GetComponent<Transform>();
    Transform myTransform3 = tag_avatar_3.gameObject.GetComponent<Transform>();

    // A ControloJogador is required on each tag_avatar object, because the blocks below
    // dereference all three.
    ControloJogador controlo_jogador_cenario1 = tag_avatar_1.gameObject.GetComponent<ControloJogador>();
    ControloJogador controlo_jogador_cenario2 = tag_avatar_2.gameObject.GetComponent<ControloJogador>();
    ControloJogador controlo_jogador_cenario3 = tag_avatar_3.gameObject.GetComponent<ControloJogador>();

    // The active avatar's component is the source. Its names, level, session key, text reference,
    // Total and Rapido counters, position and rotation are copied to the other two, so whichever
    // avatar becomes active next starts with the same state and place. Lento is not copied, since
    // the percentage uses only Total and Rapido. If several avatars are active, the avatar 3 block
    // runs last and wins.
    if (tag_avatar_1.activeSelf == true)
    {
      numAvatar = "Avatar1";

      controlo_jogador_cenario2.numAvatar = controlo_jogador_cenario1.numAvatar;
      controlo_jogador_cenario3.numAvatar = controlo_jogador_cenario1.numAvatar;

      controlo_jogador_cenario2.numAmbiente = controlo_jogador_cenario1.numAmbiente;
      controlo_jogador_cenario3.numAmbiente = controlo_jogador_cenario1.numAmbiente;

      controlo_jogador_cenario2.contaNivelJogo = controlo_jogador_cenario1.contaNivelJogo;
      controlo_jogador_cenario3.contaNivelJogo  = controlo_jogador_cenario1.contaNivelJogo;

      controlo_jogador_cenario2.nomeFicheiroData = controlo_jogador_cenario1.nomeFicheiroData;
      controlo_jogador_cenario3.nomeFicheiroData = controlo_jogador_cenario1.nomeFicheiroData;





      myTransform2.position = myTransform1.position;
      myTransform3.position = myTransform1.position;
      myTransform2.rotation = myTransform1.rotation;
      myTransform3.rotation = myTransform1.rotation;


      controlo_jogador_cenario2.IndiceDePerfornance_txt = controlo_jogador_cenario1.IndiceDePerfornance_txt;
      controlo_jogador_cenario3.IndiceDePerfornance_txt = controlo_jogador_cenario1.IndiceDePerfornance_txt;

      controlo_jogador_cenario2.ContagemFPS_Total = controlo_jogador_cenario1.ContagemFPS_Total;
      controlo_jogador_cenario3.ContagemFPS_Total = controlo_jogador_cenario1.ContagemFPS_Total;

      controlo_jogador_cenario2.ContagemFPS_Rapido = controlo_jogador_cenario1.ContagemFPS_Rapido;
      controlo_jogador_cenario3.ContagemFPS_Rapido = controlo_jogador_cenario1.ContagemFPS_Rapido;

    }//end Avatar1
     //*******************************************
    if (tag_avatar_2.activeSelf == true)
    {
      numAvatar = "Avatar2";
      controlo_jogador_cenario1.numAvatar = controlo_jogador_cenario2.numAvatar;
      controlo_jogador_cenario3.numAvatar = controlo_jogador_cenario2.numAvatar;

      controlo_jogador_cenario1.numAmbiente = controlo_jogador_cenario2.numAmbiente;
      controlo_jogador_cenario3.numAmbiente = controlo_jogador_cenario2.numAmbiente;

      controlo_jogador_cenario1.contaNivelJogo = controlo_jogador_cenario2.contaNivelJogo;
      controlo_jogador_cenario3.contaNivelJogo = controlo_jogador_cenario2.contaNivelJogo;

      controlo_jogador_cenario1.nomeFicheiroData = controlo_jogador_cenario2.nomeFicheiroData;
      controlo_jogador_cenario3.nomeFicheiroData = controlo_jogador_cenario2.nomeFicheiroData;




      myTransform1.position = myTransform2.position;
      myTransform3.position = myTransform2.position;
      myTransform1.rotation = myTransform2.rotation;
      myTransform3.rotation = myTransform2.rotation;

      controlo_jogador_cenario1.IndiceDePerfornance_txt = controlo_jogador_cenario2.IndiceDePerfornance_txt;
      controlo_jogador_cenario3.IndiceDePerfornance_txt = controlo_jogador_cenario2.IndiceDePerfornance_txt;

      controlo_jogador_cenario1.ContagemFPS_Total = controlo_jogador_cenario2.ContagemFPS_Total;
      controlo_jogador_cenario3.ContagemFPS_Total = controlo_jogador_cenario2.ContagemFPS_Total;

      controlo_jogador_cenario1.ContagemFPS_Rapido = controlo_jogador_cenario2.ContagemFPS_Rapido;
      controlo_jogador_cenario3.ContagemFPS_Rapido = controlo_jogador_cenario2.ContagemFPS_Rapido;

    }//end Avatar2
     //*******************************************

    if (tag_avatar_3.activeSelf == true)
    {
      numAvatar = "Avatar3";
      controlo_jogador_cenario1.numAvatar = controlo_jogador_cenario3.numAvatar;
      controlo_jogador_cenario2.numAvatar = controlo_jogador_cenario3.numAvatar;

      controlo_jogador_cenario1.numAmbiente = controlo_jogador_cenario3.numAmbiente;
      controlo_jogador_cenario2.numAmbiente = controlo_jogador_cenario3.numAmbiente;

      controlo_jogador_cenario1.contaNivelJogo = controlo_jogador_cenario3.contaNivelJogo;
      controlo_jogador_cenario2.contaNivelJogo = controlo_jogador_cenario3.contaNivelJogo;

      controlo_jogador_cenario1.nomeFicheiroData = controlo_jogador_cenario3.nomeFicheiroData;
      controlo_jogador_cenario2.nomeFicheiroData = controlo_jogador_cenario3.nomeFicheiroData;




      myTransform1.position = myTransform3.position;
      myTransform2.position = myTransform3.position;
      myTransform1.rotation = myTransform3.rotation;
      myTransform2.rotation = myTransform3.rotation;

      controlo_jogador_cenario1.IndiceDePerfornance_txt = controlo_jogador_cenario3.IndiceDePerfornance_txt;
      controlo_jogador_cenario2.IndiceDePerfornance_txt = controlo_jogador_cenario3.IndiceDePerfornance_txt;

      controlo_jogador_cenario1.ContagemFPS_Total = controlo_jogador_cenario3.ContagemFPS_Total;
      controlo_jogador_cenario2.ContagemFPS_Total = controlo_jogador_cenario3.ContagemFPS_Total;

      controlo_jogador_cenario1.ContagemFPS_Rapido = controlo_jogador_cenario3.ContagemFPS_Rapido;
      controlo_jogador_cenario2.ContagemFPS_Rapido = controlo_jogador_cenario3.ContagemFPS_Rapido;

    }//end Avatar3
     //*******************************************


    //*******************************************
    //************ -> Identificação do botão A - Canvas de orientacao
    //********
    bool KeyDown_A = Input.GetKeyDown(KeyCode.A);
    // Down, held and up states are read once here for the level 1 help below. On the press frame
    // both GetKeyDown and GetKey are true, so each if/else-if chain takes the Down branch. On the
    // release frame GetKey is false and the Up branch runs.
    bool Key_A = Input.GetKey(KeyCode.A);
    bool KeyUp_A = Input.GetKeyUp(KeyCode.A);

    //*******************************************
    //************ -> Identificação do botão D - Canvas de orientacao
    //********
    bool KeyDown_D = Input.GetKeyDown(KeyCode.D);
    bool Key_D = Input.GetKey(KeyCode.D);
    bool KeyUp_D = Input.GetKeyUp(KeyCode.D);

    //*******************************************
    //************ -> Identificação do botão S - Canvas de orientacao
    //********
    bool KeyDown_S = Input.GetKeyDown(KeyCode.S);
    bool Key_S = Input.GetKey(KeyCode.S);
    bool KeyUp_S = Input.GetKeyUp(KeyCode.S);

    //*******************************************
    //************ -> Identificação do botão W - Canvas de orientacao
    //********
    bool KeyDown_W = Input.GetKeyDown(KeyCode.W);
    bool Key_W = Input.GetKey(KeyCode.W);
    bool KeyUp_W = Input.GetKeyUp(KeyCode.W);

    //*******************************************
    //************ -> Identificação do botão Space - Canvas de orientacao
    //********
    bool KeyDown_space = Input.GetKeyDown(KeyCode.Space);
    bool Key_space = Input.GetKey(KeyCode.Space);
    bool KeyUp_space = Input.GetKeyUp(KeyCode.Space);
    //*******************************************




    //*******************************************
    //************ -> TESTAR ->   Trocar de Jogador em principio so uma vai aparecer
    //********
    if (Input.GetKey("1"))
    {
      // GetKey is true on every frame the key is held, so this block repeats the same fixed states
      // each frame. The numAvatar set here may be replaced next frame by the copy blocks above,
      // which set it from whichever tag_avatar object is active.
      Debug.Log("A usar o Avatar na primeira pessoa");

      numAvatar = "Avatar1";

      primeiraPessoa.SetActive(true);
      primeiraPessoaCam.SetActive(true);

      terceiraPessoa.SetActive(false);
      terceiraPessoaCam.SetActive(false);

      terceiraPessoa1.SetActive(false);
      terceiraPessoaCam1.SetActive(false);


    }
    if (Input.GetKey("2"))
    {
      Debug.Log("A usar o Avatar na terceira pessoa com zoom");

      numAvatar = "Avatar2";
      primeiraPessoa.SetActive(false);
      primeiraPessoaCam.SetActive(false);

      terceiraPessoa.SetActive(true);
      terceiraPessoaCam.SetActive(true);

      terceiraPessoa1.SetActive(false);
      terceiraPessoaCam1.SetActive(false);


    }
    if (Input.GetKey("3"))
    {
      Debug.Log("A usar o Avatar na terceira pessoa com auto direct");


      primeiraPessoa.SetActive(false);

      numAvatar = "Avatar3";

      primeiraPessoaCam.SetActive(false);

      terceiraPessoa.SetActive(false);
      terceiraPessoaCam.SetActive(false);

      terceiraPessoa1.SetActive(true);
      terceiraPessoaCam1.SetActive(true);

    }//end Avatar3
     //*******************************************


    //*******************************************
    //************ -> alterar entre as luzes, superficie do terreno e aguas
    if (Input.GetKey("4"))
    {

      // Keys 4 and 5 swap terrain, light, water and button together and record the choice in
      // numAmbiente for the status string.
      numAmbiente = "LowRes";
      BotaoHighRes.SetActive(false);
      BotaoLowRes.SetActive(true);

      Terreno_LowRes.SetActive(true);
      Terreno_HighRes.SetActive(false);

      Luz_LowRes.SetActive(true);
      Luz_HighRes.SetActive(false);

      Agua_LowRes.SetActive(true);
      Agua_HighRes.SetActive(false);



    }

    if (Input.GetKey("5"))
    {

      numAmbiente = "HighRes";
      BotaoHighRes.SetActive(true);
      BotaoLowRes.SetActive(false);

      Terreno_LowRes.SetActive(false);
      Terreno_HighRes.SetActive(true);

      Luz_LowRes.SetActive(false);
      Luz_HighRes.SetActive(true);

      Agua_LowRes.SetActive(false);
      Agua_HighRes.SetActive(true);



    }

    //*******************************************


    //*******************************************
    //************ -> configuracoes do percurso do jogo em toda a extensao
    //********
    switch (contaNivelJogo)
    {
      // Runs on the first Update only. It clears the letter hints, shows flowChart_00 and moves to
      // level 1, so the key help below starts on the next frame.
      case 0:
        //*******************************************
        //************ -> inicio Nivel A
        //********


        //*******************************************
        //************ -> off Canvas das letras
        //********

        tag_canva_letraA.SetActive(false);
        tag_canva_letraD.SetActive(false);
        tag_canva_letraS.SetActive(false);
        tag_canva_letraW.SetActive(false);
        //*******************************************
        flowChart_00.SetActive(true);

        contaNivelJogo = 1;
        break;
      //*******************************************
      //************ -> inicio Nivel B
      //********
      case 1:

        //*******************************************
        //************ -> on Canvas das letras com rato
        //********

        if (KeyDown_A)
        {

          // Pressing a letter shows its hint and hides the other letters and the mouse hint.
          // Holding keeps it, and releasing hides it and brings back the mouse hint. Each key has
          // its own chain, so when two letters go down in one frame, the one checked last (in the
          // order A, D, S, W) keeps its hint.
          tag_canva_letraA.SetActive(true);

          tag_canva_letraD.SetActive(false);
          tag_canva_letraS.SetActive(false);
          tag_canva_letraW.SetActive(false);
          tag_canva_rato.SetActive(false);


        }
        else if (Key_A)
        {

          tag_canva_letraA.SetActive(true);

        }
        else if (KeyUp_A)
        {

          tag_canva_letraA.SetActive(false);
          tag_canva_rato.SetActive(true);


        }

        if (KeyDown_D)
        {

          tag_canva_letraA.SetActive(false);

          tag_canva_letraD.SetActive(true);
          tag_canva_letraS.SetActive(false);
          tag_canva_letraW.SetActive(false);
          tag_canva_rato.SetActive(false);



        }
        else if (Key_D)
        {
          tag_canva_letraD.SetActive(true);

        }
        else if (KeyUp_D)
        {
          tag_canva_letraD.SetActive(false);
          tag_canva_rato.SetActive(true);


        }

        if (KeyDown_S)
        {

          tag_canva_letraA.SetActive(false);
          tag_canva_letraD.SetActive(false);

          tag_canva_letraS.SetActive(true);
          tag_canva_letraW.SetActive(false);
          tag_canva_rato.SetActive(false);

        }
        else if (Key_S)
        {

          tag_canva_letraS.SetActive(true);
        }
        else if (KeyUp_S)
        {

          tag_canva_letraS.SetActive(false);
          tag_canva_rato.SetActive(true);


        }

        if (KeyDown_W)
        {

          tag_canva_letraA.SetActive(false);
          tag_canva_letraD.SetActive(false);
          tag_canva_letraS.SetActive(false);

          tag_canva_letraW.SetActive(true);
          tag_canva_rato.SetActive(false);

        }
        else if (Key_W)
        {

          tag_canva_letraW.SetActive(true);

        }
        else if (KeyUp_W)
        {

          tag_canva_letraW.SetActive(false);
          tag_canva_rato.SetActive(true);


        }

        if (KeyDown_space)
        {

          // Space only swaps with the mouse hint and leaves the letter hints as they are.
          tag_canva_teclaSPACE.SetActive(true);
          tag_canva_rato.SetActive(false);



        }
        else if (Key_space)
        {

          tag_canva_teclaSPACE.SetActive(true);
        }
        else if (KeyUp_space)
        {

          tag_canva_teclaSPACE.SetActive(false);
          tag_canva_rato.SetActive(true);


        }

        break;
      //*******************************************

      //*******************************************
      //************ -> Flow Chart
      //********
      case 2:

        // Set every frame while the level is 2, until the Lirio_2_tag case moves it to 3.
        flowChart_01.SetActive(true);


        break;


      // Levels 3 to 8 need no per-frame work here; their changes happen in OnTriggerEnter.
      default:
        break;
    }//End switch
     //*******************************************




    //*************************
    //************ Condicao para abrir ponte suspensa
    //********
    if (chapa01.activeSelf == false && chapa02.activeSelf == false && chapa03.activeSelf == false && bamboo01.activeSelf == false && bamboo02.activeSelf == false && bamboo03.activeSelf == false && bamboo04.activeSelf == false && bamboo05.activeSelf == false && bamboo06.activeSelf == false)
    {
      //*******************************************
      //************ -> Pop-ups off quando chegar ao final do percurso
      //********
      canvas_pau_01.SetActive(false);
      // This condition is rechecked every frame once it holds. From then on the pop-ups are hidden
      // again each frame, and the bridge, TelaPonte and Lirio_5 stay on.
      canvas_pau_02.SetActive(false);
      canvas_pau_03.SetActive(false);

      canvas_pau_04.SetActive(false);
      canvas_pau_05.SetActive(false);

      canvas_pau_06.SetActive(false);
      canvas_pau_07.SetActive(false);

      canvas_pau_08.SetActive(false);
      canvas_pau_09.SetActive(false);

      canvas_pau_10.SetActive(false);
      canvas_pau_11.SetActive(false);

      canvas_pau_12.SetActive(false);
      canvas_pau_13.SetActive(false);
      canvas_pau_14.SetActive(false);
      canvas_pau_15.SetActive(false);


      canvas_chapa01.SetActive(false);
      canvas_chapa02.SetActive(false);
      canvas_chapa03.SetActive(false);

      tag_ponteAutosustentada.SetActive(true);
      //*******************************************

      TelaPonte.SetActive(true);

      // Lirio_5 is activated only here, so the Lirio_5 step waits until every chapa and bamboo
      // object is inactive.
      Lirio_5.SetActive(true);
    }

  }//end update
  //*******************************************

  //*********************************
  //************ TRIGER DOS LIRIOS  contagem do numero de Lirios
  //********


  void OnTriggerEnter(Collider other)
  {

    // Dispatches on the touched object's tag, and tags matching no case are ignored. No case
    // checks contaNivelJogo; the order comes from which objects are active or set as triggers.
    // Every case except tag_paraquedas hides the touched object, which keeps that case from
    // running again.
    Debug.Log("1111111111");
    switch (other.gameObject.tag)
    {
      //*******************************************
      //************ -> Lirio 1 para inico das actividades
      //********
      case "Lirio_1_tag":
        // Ends the level 1 help. Every hint is cleared because Update stops driving them after
        // level 1, so a hint for a key still held would otherwise stay on. It then shows the first
        // colour canvas, reveals Lirio_2 and sets level 2.
        Debug.Log("2222222222222");

        tag_canva_letraA.SetActive(false);
        tag_canva_letraD.SetActive(false);
        tag_canva_letraS.SetActive(false);
        tag_canva_letraW.SetActive(false);
        tag_canva_teclaSPACE.SetActive(false);
        tag_canva_rato.SetActive(false);
        //*******************************************

        tag_canva_lirio1_cor.SetActive(true);

        Lirio_2.SetActive(true);

        other.gameObject.SetActive(false);

        Debug.Log("flowChart_01");

        contaNivelJogo = 2;

        break;
      //*******************************************

      //*******************************************
      //************ -> Lirio 2 para activar contagem de tempolirio
      //********
      case "Lirio_2_tag":

        // Level 3. The copied text keeps the time shown when this marker was reached.
        contaNivelJogo = 3;

        tag_canva_lirio1_cor.SetActive(false);

        tag_canva_lirio2_cor.SetActive(true);

        other.gameObject.SetActive(false);
        //**************
        tempo_de_jogo_feito.text = tempo_de_jogo.text;


        flowChart_02.SetActive(true);     //tempo tlt1

        break;
      //********

      case "tag_paraquedas":
        //*******************************************
        //************ -> Lirio 3 - Activar Paraquedas - Troca de avatar
        //********
        tag_paraquedas.SetActive(true);
        // Enables the touched object's Animator and makes its own collider solid instead of a
        // trigger. The level stays where it was at this step.
        other.gameObject.GetComponent<Animator>().enabled = true;
        other.gameObject.GetComponent<BoxCollider>().isTrigger = false;

        Lirio_3.SetActive(true);

        // Moves whichever avatar is active to a fixed point. The copy in the next Update then
        // brings the inactive avatars to the same place.
        if (tag_avatar_1.activeSelf==true)
        {
          Transform myTransform1 = tag_avatar_1.gameObject.GetComponent<Transform>();
          myTransform1.position = new Vector3(111, 60, 123); // reposicao de avatar
        }

        if (tag_avatar_2.activeSelf == true)
        {
          Transform myTransform2 = tag_avatar_2.gameObject.GetComponent<Transform>();
          myTransform2.position = new Vector3(111, 60, 123); // reposicao de avatar
        }

        if (tag_avatar_3.activeSelf == true)
        {
          Transform myTransform3 = tag_avatar_3.gameObject.GetComponent<Transform>();
          myTransform3.position = new Vector3(111, 60, 123); // reposicao de avatar
        }

        TelaParaquedas.SetActive(true);

        break;
      //*******************************************

      //*******************************************
      //************ -> Lirio 3 - Depois do paraquedas
      //********
      case "Lirio_3_tag":

        // Level 4. It takes the same time snapshot as the Lirio_2_tag case and then reveals
        // Lirio_4.
        contaNivelJogo = 4;
        //**************
        tempo_de_jogo_feito.text = tempo_de_jogo.text;
        flowChart_03.SetActive(true);


        tag_canva_lirio2_cor.SetActive(false);

        tag_canva_lirio3_cor.SetActive(true);

        Lirio_4.SetActive(true);

        other.gameObject.SetActive(false);
        break;
      //*******************************************

      //*******************************************
      //************ -> Lirio 4 - Depois do paraquedas
      //********
      case "Lirio_4_tag":

        // Level 5. This is the step that readies the chapa and bamboo pickups below.
        contaNivelJogo = 5;
        flowChart_04.SetActive(true);


        tag_canva_lirio3_cor.SetActive(false);

        tag_canva_lirio4_cor.SetActive(true);

        other.gameObject.SetActive(false);
        //*******************************************


        //*******************************************
        //************ -> Colliders dos CUUBOS e PAUS
        //********
        BoxCollider BC_chapa01 = chapa01.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_chapa02 = chapa02.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_chapa03 = chapa03.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo01 = bamboo01.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo02 = bamboo02.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo03 = bamboo03.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo04 = bamboo04.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo05 = bamboo05.gameObject.GetComponent<BoxCollider>();
        BoxCollider BC_bamboo06 = bamboo06.gameObject.GetComponent<BoxCollider>();

        // From here the chapas and bamboos are triggers, which the tag_bamboo and tag_chapa cases
        // below rely on. Those cases hide each object until all nine are gone and the bridge check
        // in Update holds.
        BC_chapa01.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_chapa02.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_chapa03.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo01.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo02.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo03.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo04.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo05.gameObject.GetComponent<BoxCollider>().isTrigger = true;
        BC_bamboo06.gameObject.GetComponent<BoxCollider>().isTrigger = true;


        break;
      //*******************************************


      case "tag_bamboo01": // nivel B - Chegada aos cubos para imagens a 3d
        // Each bamboo hides itself and shows its pop-up group. The grouping is listed at the
        // canvas_pau fields.
        other.gameObject.SetActive(false);
        canvas_pau_01.SetActive(true);
        canvas_pau_02.SetActive(true);
        canvas_pau_03.SetActive(true);
        break;


      case "tag_bamboo02":
        other.gameObject.SetActive(false);
        canvas_pau_04.SetActive(true);
        canvas_pau_05.SetActive(true);
        break;


      case "tag_bamboo03":
        other.gameObject.SetActive(false);
        canvas_pau_06.SetActive(true);
        canvas_pau_07.SetActive(true);
        break;


      case "tag_bamboo04":
        other.gameObject.SetActive(false);
        canvas_pau_08.SetActive(true);
        canvas_pau_09.SetActive(true);
        break;


      case "tag_bamboo05":
        other.gameObject.SetActive(false);
        canvas_pau_10.SetActive(true);
        canvas_pau_11.SetActive(true);
        break;


      case "tag_bamboo06":
        other.gameObject.SetActive(false);
        canvas_pau_12.SetActive(true);
        canvas_pau_13.SetActive(true);
        canvas_pau_14.SetActive(true);
        canvas_pau_15.SetActive(true);
        break;


      case "tag_chapa01":
        // Same pattern as the bamboo cases, with one pop-up for each chapa.
        other.gameObject.SetActive(false);
        canvas_chapa01.SetActive(true);
        break;


      case "tag_chapa02":
        other.gameObject.SetActive(false);
        canvas_chapa02.SetActive(true);
        break;


      case "tag_chapa03":
        other.gameObject.SetActive(false);
        canvas_chapa03.SetActive(true);
        break;

      //*******************************************
      //************ -> NIVEL  E  5  - DEPOIS CUBOS E PAUS
      //********
      case "Lirio_5_tag":

        // Level 6. It reveals Lirio_6 and the TelaPerspetiva screen.
        contaNivelJogo = 6;

        other.gameObject.SetActive(false);
        flowChart_05.SetActive(true);


        tag_canva_lirio4_cor.SetActive(false);

        tag_canva_lirio5_cor.SetActive(true);

        Lirio_6.SetActive(true);

        TelaPerspetiva.SetActive(true);

        break;
      //*******************************************


      //********
      case "Lirio_6_tag":

        //*******************************************
        //************ -> NIVEL 7
        //********
        contaNivelJogo = 7;

        // Level 7. It swaps the colour canvas and shows flowChart_07.
        flowChart_07.SetActive(true);

        tag_canva_lirio5_cor.SetActive(false);
        tag_canva_lirio6_cor.SetActive(true);

        other.gameObject.SetActive(false);


        BoxCollider cubospau = cubosEPaus.gameObject.GetComponent<BoxCollider>();

        // Makes cubosEPaus a trigger, as the Lirio_4_tag case did for the chapas and bamboos, for
        // the tag_CubosEPaus case below.
        cubospau.gameObject.GetComponent<BoxCollider>().isTrigger = true;

        break;
      //*******************************************

      case "tag_CubosEPaus":

        //*******************************************
        //************ -> acaba o percurso
        //********
        TelaGeometricos.SetActive(true);
        GeometricoCubo.SetActive(true);
        GeometricoPiramide.SetActive(true);
        flowChart_08.SetActive(true);


        other.gameObject.SetActive(false);

        // Level 8 ends the course. Update stops counting ticks and the slow percentage but keeps
        // posting the frozen figures each second.
        contaNivelJogo = 8;
        break;

      //*******************************************

      default:
        break;
    }
  }
}

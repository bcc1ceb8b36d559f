using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scene, as the program does, and drives it with the example's commands.
public class JogoTests
{
    // The game posts to a fixed URL: the proxy setting points it at a closed port of this machine, so
    // those posts fail at once instead of waiting on name lookups.
    static JogoTests()
    {
        // PortaLivre frees its port at once, so the proxy address refuses connections and each
        // post fails quickly.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + PortaLivre());
        Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1");
    }

    public JogoTests()
    {
        // xUnit makes a new instance for each test, so each test starts from a rebuilt scene.
        Cena.Construir();
    }

    /// <summary>
    /// Runs the commands in order with Console.Out swapped for a StringWriter and returns
    /// everything printed; the finally restores the console even when a command throws, such as the
    /// FormatException from a bad number.
    /// </summary>
    static string Correr(params string[] comandos)
    {
        TextWriter consola = Console.Out;
        StringWriter saida = new StringWriter();
        Console.SetOut(saida);
        try
        {
            foreach (string comando in comandos) Cena.Executar(comando);
        }
        finally
        {
            Console.SetOut(consola);
        }
        return saida.ToString();
    }

    /// <summary>
    /// First throws when no object in the live scene has that name, so any helper given an object
    /// removed by a level load fails the test.
    /// </summary>
    static GameObject Obj(string nome) { return Engine.Scene.First(o => o.name == nome); }
    static bool Ativo(string nome) { return Obj(nome).activeSelf; }
    static string Texto(string nome) { return Obj(nome).GetComponent<Text>().text; }
    static ControloJogador Jogador(string avatar = "terceiraPessoa") { return Obj(avatar).GetComponent<ControloJogador>(); }
    static void Ligados(params string[] nomes) { Assert.All(nomes, n => Assert.True(Ativo(n), n)); }
    static void Desligados(params string[] nomes) { Assert.All(nomes, n => Assert.False(Ativo(n), n)); }

    static readonly string[] pecas = { "bamboo01", "bamboo02", "bamboo03", "bamboo04", "bamboo05", "bamboo06", "chapa01", "chapa02", "chapa03" };

    [Fact]
    public void Arranque_PoeOEstadoInicialEEnviaOPrimeiroRegisto()
    {
        // At 30 fps, 0.1 s is 3 frames.
        string saida = Correr("wait 0.1");

        Ligados("terceiraPessoa", "terceiraPessoaCam", "BotaoHighRes", "Terreno_HighRes", "Luz_HighRes", "Agua_HighRes", "Lirio_1", "flowChart_00");
        Desligados("primeiraPessoa", "primeiraPessoaCam", "terceiraPessoa1", "Terreno_LowRes", "Luz_LowRes", "Agua_LowRes",
            "canvas_pau_01", "canvas_pau_15", "canvas_chapa01", "tag_canva_lirio1_cor", "tag_canva_letraA", "tag_canva_rato",
            "flowChart_01", "flowChart_08", "TelaPerspetiva", "TelaPonte", "GeometricoCubo", "AvisoDeLentidao",
            "Lirio_2", "Lirio_3", "Lirio_4", "Lirio_5", "Lirio_6", "INICIO_JOGO");
        // Construir made every one of these a trigger, so false here means the startup frames
        // switched them off.
        Assert.All(pecas.Append("cubosEPaus"), n => Assert.False(Obj(n).GetComponent<BoxCollider>().isTrigger, n));
        string sessao = Jogador().nomeFicheiroData;
        // Session name: Windows_, eight digits, underscore, four digits, underscore, two digits, a
        // dot and three digits.
        Assert.Matches(@"^Windows_\d{8}_\d{4}_\d{2}\.\d{3}$", sessao);
        // The first post's query appears in the printed output; %25 is the URL escape of a percent
        // sign.
        Assert.Contains("fich=" + sessao + "&segundos=0Segundos-0%25Lento-Nivel0-Avatar2-HighRes&", saida);
    }

    [Fact]
    public void Envio_UmGetPorSegundoEAFalhaEImpressa()
    {
        Correr("wait 0.5");
        int porta = PortaLivre();
        ControloJogador jogador = Jogador();
        // Aims the player's posts at a local port this test listens on; the URL ends in ? so that
        // the game's query follows it.
        jogador.postDataURL = "http://127.0.0.1:" + porta + "/save_player_data.php?";
        using HttpListener servidor = new HttpListener();
        servidor.Prefixes.Add("http://127.0.0.1:" + porta + "/");
        servidor.Start();
        // Accepts one request, answers it with an empty response and returns the path and query
        // that were asked for.
        Task<string> pedido = Task.Run(() =>
        {
            HttpListenerContext contexto = servidor.GetContext();
            contexto.Response.Close();
            return contexto.Request.RawUrl;
        });

        // 0.6 s more is 18 frames, 33 in all, which takes the run past one second, when exactly
        // one GET is expected.
        string saida = Correr("wait 0.6");
        // Fails rather than hangs if no request arrives within a second.
        Assert.True(pedido.Wait(1000));
        Assert.Equal("/save_player_data.php?fich=" + jogador.nomeFicheiroData
            + "&segundos=1Segundos-0%25Lento-Nivel1-Avatar2-HighRes&performance=&nivel=&avatar=&percentagem=", pedido.Result);
        Assert.DoesNotContain("error", saida);

        // With the listener stopped the port refuses connections, so the single post of the next
        // second prints one error.
        servidor.Stop();
        saida = Correr("wait 1");
        Assert.Single(Regex.Matches(saida, "There was an error saving data: "));
    }

    /// <summary>
    /// Binding to port 0 makes the system pick a free port; stopping the listener releases it,
    /// leaving it closed unless something else takes it.
    /// </summary>
    static int PortaLivre()
    {
        TcpListener escuta = new TcpListener(IPAddress.Loopback, 0);
        escuta.Start();
        int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
        escuta.Stop();
        return porta;
    }

    [Fact]
    public void Desempenho_AvisoSoEnquantoOFpsSuavizadoEstaAbaixoDe10()
    {
        // fps 5 and wait 6.5 give 32 frames, because 32.5 rounds to the even 32; each frame lasts
        // 0.2 s.
        Correr("fps 5", "wait 6.5");
        Desligados("AvisoDeLentidao");
        Assert.Equal("0% do percurso lento", Texto("IndiceDePerfornance_txt"));

        // Five more 0.2 s frames turn the warning on and raise the slow share.
        Correr("wait 1");
        Ligados("AvisoDeLentidao");
        Assert.Equal("14% do percurso lento", Texto("IndiceDePerfornance_txt"));

        // Back at 30 fps, one second of fast frames turns the warning off again.
        Correr("fps 30", "wait 1");
        Desligados("AvisoDeLentidao");
    }

    [Fact]
    public void Desempenho_ContagemParaNoNivel8MasOEnvioContinua()
    {
        Correr("fps 5", "wait 3.5");
        // Sets the field directly to jump to level 8 without playing the path.
        Jogador().contaNivelJogo = 8;

        string saida = Correr("wait 5");
        Assert.Equal("0% do percurso lento", Texto("IndiceDePerfornance_txt"));
        Desligados("AvisoDeLentidao");
        // All five posts of those five seconds still report 3 seconds: the count is frozen, but
        // posting goes on.
        Assert.Equal(5, Regex.Matches(saida, "segundos=3Segundos-0%25Lento-Nivel8-").Count);
    }

    [Fact]
    public void Teclas_PremirMostraALetraELargarMostraORato()
    {
        // Each press or release runs one frame, so the key takes effect at once.
        Correr("wait 0.1", "press a");
        Ligados("tag_canva_letraA");

        Correr("release a");
        Desligados("tag_canva_letraA");
        Ligados("tag_canva_rato");
    }

    [Fact]
    public void Teclas_OutraTeclaEscondeAsLetrasManterMantemESoNoNivel1()
    {
        // With two keys held, the later press shows D and hides both A and the mouse hint.
        Correr("wait 0.1", "press a", "press d");
        Ligados("tag_canva_letraD");
        Desligados("tag_canva_letraA", "tag_canva_rato");

        // Releasing A while D is still held leaves D shown, even after half a second.
        Correr("release a", "wait 0.5");
        Ligados("tag_canva_letraD");

        Correr("release d");
        Desligados("tag_canva_letraD");
        Ligados("tag_canva_rato");

        // Touching Lirio_1 raises the level to 2, where W no longer shows its letter.
        Correr("touch Lirio_1", "press w");
        Desligados("tag_canva_letraW");
    }

    [Fact]
    public void Avatar_TeclasLigamUmAvatarEOAtivoCopiaOEstado()
    {
        Correr("wait 2.1", "touch tag_paraquedas", "press 1", "release 1");
        Ligados("primeiraPessoa", "primeiraPessoaCam");
        Desligados("terceiraPessoa", "terceiraPessoaCam", "terceiraPessoa1", "terceiraPessoaCam1");
        // The avatar switched on takes the session name of the one before it and sits at a z of
        // 123.
        ControloJogador primeiro = Jogador("primeiraPessoa");
        Assert.Equal("Avatar1", primeiro.numAvatar);
        Assert.Equal(Jogador().nomeFicheiroData, primeiro.nomeFicheiroData);
        Assert.Equal(123, Obj("primeiraPessoa").transform.position.z);

        // Touches now move primeiraPessoa, the first active avatar, and its posts name Avatar1.
        string saida = Correr("touch Lirio_1", "wait 1");
        Assert.Contains("segundos=4Segundos-0%25Lento-Nivel2-Avatar1-HighRes", saida);

        Correr("press 3");
        Ligados("terceiraPessoa1", "terceiraPessoaCam1");
        Desligados("primeiraPessoa", "primeiraPessoaCam", "terceiraPessoa", "terceiraPessoaCam");
        // One frame lets the newly active avatar's script run before its avatar number and level
        // are checked.
        Correr("wait 0.1");
        Assert.Equal("Avatar3", Jogador("terceiraPessoa1").numAvatar);
        Assert.Equal(2, Jogador("terceiraPessoa1").contaNivelJogo);
    }

    [Fact]
    public void Qualidade_Teclas4E5EOBotaoComutam()
    {
        Correr("wait 0.1", "press 4");
        Ligados("BotaoLowRes", "Terreno_LowRes", "Luz_LowRes", "Agua_LowRes");
        Desligados("BotaoHighRes", "Terreno_HighRes", "Luz_HighRes", "Agua_HighRes");
        Assert.Equal("LowRes", Jogador().numAmbiente);

        Correr("release 4", "press 5");
        Ligados("BotaoHighRes", "Terreno_HighRes", "Luz_HighRes", "Agua_HighRes");
        Desligados("BotaoLowRes", "Terreno_LowRes", "Luz_LowRes", "Agua_LowRes");
        Assert.Equal("HighRes", Jogador().numAmbiente);

        // Each click calls ComutaRes on the script of the HighLowRes object, so two clicks flip
        // the quality both ways.
        Correr("click HighLowRes.ComutaRes");
        Ligados("BotaoLowRes", "Terreno_LowRes", "Luz_LowRes", "Agua_LowRes");
        Desligados("BotaoHighRes", "Terreno_HighRes", "Luz_HighRes", "Agua_HighRes");

        Correr("click HighLowRes.ComutaRes");
        Ligados("BotaoHighRes", "Terreno_HighRes", "Luz_HighRes", "Agua_HighRes");
        Desligados("BotaoLowRes", "Terreno_LowRes", "Luz_LowRes", "Agua_LowRes");
    }

    [Fact]
    public void Percurso_DoLirio1AosCubosEPaus()
    {
        // The frame after the touch shows the level-2 objects.
        Correr("wait 1.5", "touch Lirio_1", "wait 0.1");
        Assert.Equal(2, Jogador().contaNivelJogo);
        Ligados("flowChart_01", "Lirio_2", "tag_canva_lirio1_cor");

        Correr("touch Lirio_2");
        Assert.Equal(3, Jogador().contaNivelJogo);
        // The finished-time label keeps a trailing space, as the running timer does.
        Assert.Equal("00 : 01 ", Texto("tempo_de_jogo_feito"));

        Correr("touch tag_paraquedas");
        Assert.Equal(new Vector3(111, 60, 123), Obj("terceiraPessoa").transform.position);
        Assert.True(Obj("tag_paraquedas").GetComponent<Animator>().enabled);
        Ligados("Lirio_3", "TelaParaquedas");

        Correr("touch Lirio_3", "touch Lirio_4");
        Assert.Equal(5, Jogador().contaNivelJogo);
        foreach (string peca in pecas) Correr("touch " + peca);
        Desligados(pecas);
        Ligados("canvas_pau_01", "canvas_pau_15", "canvas_chapa03");

        // The bridge appears on the frame after the ninth piece, and the piece panels go off.
        Correr("wait 0.1");
        Ligados("TelaPonte", "tag_ponteAutosustentada", "Lirio_5");
        Desligados("canvas_pau_01", "canvas_pau_15", "canvas_chapa03");

        Correr("touch Lirio_5", "touch Lirio_6", "touch cubosEPaus");
        Assert.Equal(8, Jogador().contaNivelJogo);
        Ligados("TelaPerspetiva", "flowChart_07", "TelaGeometricos", "GeometricoCubo", "GeometricoPiramide", "flowChart_08");
    }

    [Fact]
    public void Percurso_NadaSeApanhaAntesDaSuaVezEAPonteQuerAsNovePecas()
    {
        // Touches made out of turn do nothing: the level stays at 1 and the touched objects stay
        // on.
        Correr("wait 0.1", "touch Lirio_2", "touch Lirio_3", "touch bamboo01", "touch cubosEPaus");
        Assert.Equal(1, Jogador().contaNivelJogo);
        Ligados("bamboo01", "cubosEPaus");
        Desligados("canvas_pau_01", "TelaGeometricos");

        Correr("touch Lirio_1", "touch Lirio_2", "touch tag_paraquedas", "touch Lirio_3", "touch Lirio_4");
        // Only eight of the nine pieces are touched, leaving chapa03, so the bridge never appears.
        foreach (string peca in pecas.Take(8)) Correr("touch " + peca);
        Correr("wait 0.1");
        Desligados("TelaPonte", "Lirio_5");
    }

    [Fact]
    public void DontDestroy_SoOSeuObjetoSobreviveAoCarregarUmNivel()
    {
        // A frame runs before the click; after it, the level load leaves DontDestroy alone in the
        // scene.
        Correr("wait 0.1", "click LoadSceneOnClick.LoadScene");
        Assert.Equal(new[] { "DontDestroy" }, Engine.Scene.Select(o => o.name));
    }

    [Fact]
    public void FPSDisplay_RegistaFpsAltoOuBaixo()
    {
        string saida = Correr("wait 1");
        Assert.DoesNotContain("FPS BAIXO", saida);
        Assert.Contains("FPS ALTO", saida);
        // [.,] accepts either decimal mark of the current culture; Labels holds only the text
        // drawn in the last frame.
        Assert.Matches(@"^3[.,]3 ms 300 fps\)$", Assert.Single(Engine.Labels));

        // At 1 fps this is three one-second frames, and the last line printed must be the low
        // reading.
        saida = Correr("fps 1", "wait 3");
        Assert.EndsWith("FPS BAIXO", saida.Trim());
    }

    [Fact]
    public void LoadMenuOnClick_MostraEEscondeOMenu()
    {
        Correr("click LoadMenuOnClick.LoadMenu");
        Desligados("ligarMenu");
        Correr("click LoadMenuOnClick.LoadMenu");
        Ligados("ligarMenu");
    }

    [Fact]
    public void LoadSceneOnClick_MostraAImagemEscondeOMenuECarregaONivel()
    {
        // The image is switched off first, so only the click can turn it back on.
        GameObject imagem = Obj("loadingImage"), menu = Obj("DesabilitarMenu");
        imagem.SetActive(false);
        Obj("LoadSceneOnClick").GetComponent<LoadSceneOnClick>().SceneACarregar = 2;

        Correr("click LoadSceneOnClick.LoadScene");
        Assert.True(imagem.activeSelf);
        Assert.False(menu.activeSelf);
        Assert.Equal(2, Application.loadedLevel);
        // No frame runs before the click, and here the load leaves no object at all.
        Assert.Empty(Engine.Scene);
    }

    [Fact]
    public void MoverNivel_EntrarCarregaONivel()
    {
        Correr("wait 0.1", "touch MoverNivel01");
        Assert.Equal("Save_01", Application.loadedLevelName);
        Assert.DoesNotContain(Engine.Scene, o => o.name == "terceiraPessoa");

        // The first load emptied the scene, so it is rebuilt before trying the second trigger.
        Cena.Construir();
        Correr("wait 0.1", "touch MoverNivel02");
        Assert.Equal("Nivel02", Application.loadedLevelName);
    }

    [Fact]
    public void QuitOnClick_FechaOJogo()
    {
        Correr("click QuitOnClick.Quit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void RodarCubo_RodaPeloTempoDoFrame()
    {
        // fps 10 and wait 0.1 give exactly one frame of 0.1 s; w is not compared, and the check
        // allows 5 decimal places.
        Correr("fps 10", "wait 0.1");
        Quaternion esperada = Quaternion.Euler(1.5f, 3, 4.5f), rotacao = Obj("RodarCubo").transform.rotation;
        Assert.Equal(esperada.x, rotacao.x, 5);
        Assert.Equal(esperada.y, rotacao.y, 5);
        Assert.Equal(esperada.z, rotacao.z, 5);
    }

    [Fact]
    public void Save00_controloMenu_ContinuarAvancaDuasVezesEDepoisNada()
    {
        Correr("wait 0.1");
        Ligados("obj_titulo", "obj_texto01", "obj_botao_continuar");
        Desligados("obj_texto02", "obj_botao_pricipal", "obj_botao_principal_menu");

        Correr("click Save00_controloMenu.Botao_Continuar");
        Ligados("obj_texto02");
        Desligados("obj_texto01");

        // The second and third clicks give the same state: continuing stops after two steps.
        for (int clique = 2; clique <= 3; clique++)
        {
            Correr("click Save00_controloMenu.Botao_Continuar");
            Ligados("obj_botao_pricipal", "obj_botao_principal_menu");
            Desligados("obj_texto01", "obj_texto02", "obj_titulo", "obj_botao_continuar");
        }
    }

    [Fact]
    public void Temporizador_MostraMinutosESegundos()
    {
        // 125 one-second frames make 125 s, which is shown as 2 minutes and 5 seconds with two
        // digits each.
        Correr("fps 1", "wait 125");
        Assert.Equal("02 : 05 ", Texto("tempo_de_jogo"));
    }

    [Fact]
    public void TocarSomAoColidir_TocaAoEntrar()
    {
        Correr("wait 0.1", "touch TocarSomAoColidir");
        Assert.True(Obj("TocarSomAoColidir").GetComponent<AudioSource>().isPlaying);
    }
}

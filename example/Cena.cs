// The engine's part, as Unity's scene and Inspector would do it: one object per script of src/, the
// public fields wired to scene objects by name, tags and colliders on what the avatar touches; then
// frames, keys, trigger contacts and button clicks from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Cena
{
    // The three avatars hold ControloJogador; a few fields name a scene object under another name.
    static readonly string[] avatares = { "primeiraPessoa", "terceiraPessoa", "terceiraPessoa1" };
    static readonly Dictionary<string, string> outrosNomes = new Dictionary<string, string>
    {
        { "tag_avatar_1", "primeiraPessoa" },
        { "tag_avatar_2", "terceiraPessoa" },
        { "tag_avatar_3", "terceiraPessoa1" },
        { "timerLabel", "tempo_de_jogo" },
    };

    /// <summary>
    /// Every object Construir makes, keyed by name: Objeto reuses an entry, so a script's own
    /// object and any field naming it share one GameObject. Entries stay here after a level load
    /// removes their objects from Engine.Scene.
    /// </summary>
    static Dictionary<string, GameObject> objetos;
    static float fps;

    /// <summary>
    /// Starts from nothing: Engine.Reset empties the scene and the input, and objetos is replaced,
    /// so calling it again gives a fresh scene.
    /// </summary>
    public static void Construir()
    {
        Engine.Reset();
        objetos = new Dictionary<string, GameObject>();
        fps = 30;

        List<Component> scripts = new List<Component>();
        // Each MonoBehaviour subclass in the assembly that holds ControloJogador goes on its own
        // object named after the class, except ControloJogador, which goes on all three avatars.
        foreach (Type tipo in typeof(ControloJogador).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
        {
            foreach (string nome in tipo == typeof(ControloJogador) ? avatares : new[] { tipo.Name })
            {
                scripts.Add(Objeto(nome).AddComponent(tipo));
            }
        }
        foreach (Component script in scripts)
        {
            // Only public fields of type GameObject or Text are filled; a name with no object yet
            // creates an empty, active one, and outrosNomes redirects a few names, such as
            // timerLabel to tempo_de_jogo.
            foreach (FieldInfo campo in script.GetType().GetFields())
            {
                string nome = outrosNomes.TryGetValue(campo.Name, out string outro) ? outro : campo.Name;
                if (campo.FieldType == typeof(GameObject)) campo.SetValue(script, Objeto(nome));
                // A Text field reuses the Text already on the object, so scripts that name the
                // same label share one text.
                if (campo.FieldType == typeof(Text)) campo.SetValue(script, Objeto(nome).GetComponent<Text>() ?? Objeto(nome).AddComponent<Text>());
            }
        }

        // For i = 1 this gives Lirio_1 tagged Lirio_1_tag and bamboo01 tagged tag_bamboo01, each
        // with a trigger collider.
        for (int i = 1; i <= 6; i++)
        {
            Tocavel("Lirio_" + i, "Lirio_" + i + "_tag");
            Tocavel("bamboo0" + i, "tag_bamboo0" + i);
        }
        for (int i = 1; i <= 3; i++) Tocavel("chapa0" + i, "tag_chapa0" + i);
        Tocavel("cubosEPaus", "tag_CubosEPaus");
        Tocavel("tag_paraquedas", "tag_paraquedas").AddComponent<Animator>().enabled = false;
        Tocavel("MoverNivel01", "Untagged");
        Tocavel("MoverNivel02", "Untagged");
        Tocavel("TocarSomAoColidir", "Untagged").AddComponent<AudioSource>();
        // The avatars' colliders are not triggers: Touch needs only the touched side to be one,
        // and it hands the avatar's collider to the touched object's scripts.
        foreach (string avatar in avatares) Objeto(avatar).AddComponent<BoxCollider>();
        // Only terceiraPessoa is left active, so touch moves it until a script switches avatars.
        Objeto("primeiraPessoa").SetActive(false);
        Objeto("terceiraPessoa1").SetActive(false);
    }

    public static void Executar(string linha)
    {
        // Splits on any whitespace; only the first word after the command is used, except by show,
        // which takes them all.
        string[] partes = linha.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0 || partes[0].StartsWith("#")) return;
        string argumento = partes.Length > 1 ? partes[1] : "";
        switch (partes[0])
        {
            case "fps":
                fps = float.Parse(argumento, CultureInfo.InvariantCulture);
                break;
            case "wait":
                // At 30 fps, wait 0.5 gives 15 frames; at 5 fps, wait 6.5 gives 32.5, which
                // Math.Round takes to the even 32. A missing or malformed number makes float.Parse
                // throw FormatException.
                int frames = (int)Math.Round(float.Parse(argumento, CultureInfo.InvariantCulture) * fps);
                for (int i = 0; i < frames; i++) Engine.Frame(1 / fps);
                break;
            case "press":
                Engine.Press(argumento);
                // One frame follows, since Input moves a press into the next frame only.
                Engine.Frame(1 / fps);
                break;
            case "release":
                Engine.Release(argumento);
                Engine.Frame(1 / fps);
                break;
            case "touch":
                // The mover is the first active object in scene order that carries
                // ControloJogador.
                GameObject avatar = Engine.Scene.FirstOrDefault(o => o.activeSelf && o.GetComponent<ControloJogador>() != null);
                GameObject tocado = Procurar(argumento);
                if (avatar == null) Console.WriteLine("no active avatar");
                else if (tocado != null) Engine.Touch(avatar, tocado);
                break;
            case "click":
                Clicar(argumento);
                break;
            case "show":
                Mostrar(partes.Skip(1).ToArray());
                break;
            default:
                Console.WriteLine("unknown command: " + partes[0]);
                break;
        }
    }

    /// <summary>
    /// Get or create by name: the first call makes the GameObject, which joins Engine.Scene; later
    /// calls return it even if a level load has removed it from the scene.
    /// </summary>
    static GameObject Objeto(string nome)
    {
        if (!objetos.TryGetValue(nome, out GameObject objeto)) objetos[nome] = objeto = new GameObject(nome);
        return objeto;
    }

    static GameObject Tocavel(string nome, string tag)
    {
        GameObject objeto = Objeto(nome);
        objeto.tag = tag;
        objeto.AddComponent<BoxCollider>().isTrigger = true;
        return objeto;
    }

    /// <summary>
    /// Looks in the live scene, not in objetos, so objects dropped by a level load count as
    /// unknown; on a miss it prints a message and returns null.
    /// </summary>
    static GameObject Procurar(string nome)
    {
        GameObject objeto = Engine.Scene.FirstOrDefault(o => o.name == nome);
        if (objeto == null) Console.WriteLine("unknown object: " + nome);
        return objeto;
    }

    // A button click: the public method of the script on the object named after its class.
    static void Clicar(string alvo)
    {
        // The target is Object.Method, and the script is the first MonoBehaviour on that object.
        // With no dot, or with more than one, no method is looked up and unknown method is
        // printed. Only public methods are found; each int parameter gets 0 and every other
        // parameter gets null.
        string[] partes = alvo.Split('.');
        GameObject objeto = Procurar(partes[0]);
        MonoBehaviour script = objeto?.GetComponent<MonoBehaviour>();
        MethodInfo metodo = partes.Length == 2 ? script?.GetType().GetMethod(partes[1]) : null;
        if (objeto != null && metodo == null) Console.WriteLine("unknown method: " + alvo);
        metodo?.Invoke(script, metodo.GetParameters().Select(p => p.ParameterType == typeof(int) ? (object)0 : null).ToArray());
    }

    static void Mostrar(string[] nomes)
    {
        // With no names, prints the active objects and, if there are any, the labels drawn in the
        // last frame.
        if (nomes.Length == 0) Console.WriteLine(string.Join(" ", Engine.Scene.Where(o => o.activeSelf).Select(o => o.name)));
        if (nomes.Length == 0 && Engine.Labels.Count > 0) Console.WriteLine("drawn: " + string.Join(" | ", Engine.Labels));
        foreach (string nome in nomes)
        {
            GameObject objeto = Procurar(nome);
            if (objeto == null) continue;
            Text texto = objeto.GetComponent<Text>();
            Console.WriteLine(objeto.name + ": " + (objeto.activeSelf ? "active" : "inactive")
                + (texto != null ? " text \"" + texto.text + "\"" : "") + " at " + objeto.transform.position);
        }
    }
}

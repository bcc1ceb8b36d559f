using UnityEngine;

/// <summary>
/// Keys 1, 2 and 3 each enable one avatar setup and disable the objects of the other two.
/// </summary>
public class MudarControladorDeAvatar : MonoBehaviour {

    // All five references must be assigned, or a key press throws.
    public GameObject primeiraPessoa;
    public GameObject terceiraPessoa;
    public GameObject terceiraPessoaCam;

    public GameObject terceiraPessoa1;
    public GameObject terceiraPessoaCam1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // GetKey is true on every frame the key is held, so these writes repeat until it is
        // released.
        if ( Input.GetKey( "1" ) )//Se a tecla "1" do teclado é carregada.
        {
            Debug.Log("A usar o Avatar na primeira pessoa"); //Mostra na consola o texto "A usar o Avatar na primeira pessoa".
            primeiraPessoa.SetActive(true);
            terceiraPessoa.SetActive(false);
            terceiraPessoaCam.SetActive(false);
            terceiraPessoa1.SetActive(false);
            terceiraPessoaCam1.SetActive(false);
        }
        
        if ( Input.GetKey( "2" ) ) //Se a tecla "2" do teclado é carregada.
        {
            Debug.Log("A usar o Avatar na terceira pessoa com zoom"); //Mostra na consola o texto "A usar o Avatar na terceira pessoa com zoom".
            primeiraPessoa.SetActive(false);
            terceiraPessoa.SetActive(true);
            terceiraPessoaCam.SetActive(true);
            terceiraPessoa1.SetActive(false);
            terceiraPessoaCam1.SetActive(false);
        }

        // If several keys are held, this block runs last in the frame, so setup 3 wins over 2, and
        // 2 over 1.
        if (Input.GetKey("3")) //Se a tecla "3" do teclado é carregada.
        {
            Debug.Log("A usar o Avatar na terceira pessoa com auto direct"); //Mostra na consola o texto "A usar o Avatar na terceira pessoa com auto direct".
            primeiraPessoa.SetActive(false);
            terceiraPessoa.SetActive(false);
            terceiraPessoaCam.SetActive(false);
            terceiraPessoa1.SetActive(true);
            terceiraPessoaCam1.SetActive(true);
        }
	}
}

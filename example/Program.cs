// Starts the game's scene on the stand-in engine and runs the commands typed on standard input, one a
// line, until the input ends or the game quits.
using System;
using UnityEngine;

Cena.Construir();
string linha;
while (!Engine.HasQuit && (linha = Console.ReadLine()) != null)
{
    try
    {
        Cena.Executar(linha);
    }
    catch (FormatException e)
    {
        Console.WriteLine(e.Message);
    }
}

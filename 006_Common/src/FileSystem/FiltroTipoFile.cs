/*
 * Enumerates file-type filters for all files, images and banking extensions, using spaced numeric
 * values.
 */
using Common.Estensioni;

namespace Common.FileSystem
{
    public enum FiltroTipoFile
    {
        // generici
        TuttiIFile = 0,

        // foto
        Immagini = 10,

        // estensioni bancari
        Bancari = 20,
    }

}

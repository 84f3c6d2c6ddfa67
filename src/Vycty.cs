/*
 * Enums for the projection planes and the switchable drawing layers.
 */
using System.Windows.Forms;

namespace VypocetSouradnicVysilace
{
    public enum projekce { xy, xz, yz }
    public enum kresliMoznosti { nazvy, souradnice, obrazekLetadla, konfElipsa, pocReseni };
}

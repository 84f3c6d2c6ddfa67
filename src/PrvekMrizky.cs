/*
 * One grid point of the starting-point search: its position, the corner quadrant 0 to 3 it grows
 * from, and four flags saying in which directions the search may add neighbours from it.
 */
namespace VypocetSouradnicVysilace
{
    public class PrvekMrizky
    {
        private bool _nahoru, _dolu, _vlevo, _vpravo;
        private Souradnice3D _souradnice;
        private int _kvadrant;
        public bool nahoru { get { return _nahoru; } set { _nahoru = value; } }
        public bool dolu { get { return _dolu; } set { _dolu = value; } }
        public bool vlevo { get { return _vlevo; } set { _vlevo = value; } }
        public bool vpravo { get { return _vpravo; } set { _vpravo = value; } }
        public Souradnice3D souradnice { get { return _souradnice; } set { _souradnice = value; } }
        public int kvadrant { get { return _kvadrant; } set { _kvadrant = value; } }

       /// <summary>
       /// Argument order is nahoru, vpravo, dolu, vlevo, clockwise from up, which differs from the
       /// field order; callers pass the flags by position, so swapping arguments changes the growth
       /// direction.
       /// </summary>
       public PrvekMrizky(int kvadrant, Souradnice3D souradnice, bool nahoru, bool vpravo, bool dolu, bool vlevo)
        {
            this.kvadrant = kvadrant;
            this.souradnice = souradnice;
            this.nahoru = nahoru;
            this.vpravo = vpravo;
            this.dolu = dolu;
            this.vlevo = vlevo;
        }

       
    }
}

/*
 * A mutable 3D point with an optional name; instances are shared by reference, so changes to x, y
 * or z are seen by every holder.
 */
namespace VypocetSouradnicVysilace
{
    public class Souradnice3D
    {
        private double _x, _y, _z;
        private string _name;
        public double x { get { return _x; } set { _x = value; } }
        public double y { get { return _y; } set { _y = value; } }
        public double z { get { return _z; } set { _z = value; } }
        public string nazev { get { return _name; } set { _name = value; } }

        /// <summary>
        /// Without a name argument, nazev is set to an empty string instead of null.
        /// </summary>
        public Souradnice3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.nazev = "";
        }

        public Souradnice3D(double x, double y, double z, string nazev)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.nazev = nazev;
        }

    }
}

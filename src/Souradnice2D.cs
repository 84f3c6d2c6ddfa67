/*
 * A mutable 2D point whose coordinates are named spodni and leva, with an optional name held in
 * nazev.
 */
namespace VypocetSouradnicVysilace
{
    public class Souradnice2D
    {
        private double _spodni, _leva;
        private string _name;
        public double spodni {get{return _spodni;} set{_spodni = value;} }
        public double leva {get{return _leva;} set{_leva = value;} }
        public string nazev { get { return _name; } set { _name = value; } }

        /// <summary>
        /// Without a name argument, nazev is set to an empty string instead of null, so readers can
        /// use it without a null check.
        /// </summary>
        public Souradnice2D(double spodni, double leva)
        {
            this.spodni = spodni;
            this.leva = leva;
            this.nazev = "";
        }

        public Souradnice2D(double spodni, double leva, string nazev)
        {
            this.spodni = spodni;
            this.leva = leva;
            this.nazev = nazev;
        }

        
    }
}

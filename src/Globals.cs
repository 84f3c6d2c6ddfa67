/*
 * Static values shared across the program, among them c, the speed of light in metres per second.
 */
namespace VypocetSouradnicVysilace
{
    public class Globals
    {
        public static double c = 3e+08; //m/s
        public static int rozmer = 3;
        public static double s_odch_prijimace = 0.01;
        public static double s_odch_difference = 1e-18;
        public static int posun = 1000;
    }
}

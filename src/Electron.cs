/*
 * Mutable particle record used by every model, holding its level, previous level, photon flag,
 * integer position and velocity.
 */
namespace Laser
{
    class Electron //частица
    {
        public int e_level;//энергетический уровень
        public bool photon;//имеет ли частица фотон
        public int x, y;//координаты
        public int e_priv_level;//предыдущий энергетический уровень
        public Vector V;//скорость

        //конструктор по умолчанию
        public Electron()
        {
            e_level = 1;
            photon = false;
            e_priv_level = 1;
            V = new Vector();
        } // Electron

        /// <summary>
        /// Leaves both levels at 0 and photon false, unlike the default constructor.
        /// </summary>
        public Electron(int a, int b)
        {
            x = a; y = b;
            V = new Vector();
        }
    } // class Electron
} // namespace Laser

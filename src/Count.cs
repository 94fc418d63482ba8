/*
 * Base for the level-scheme models. It creates N electrons, all at level 1, and holds the
 * inversion flags that a subclass's ReCountEnergy refreshes each step, with the previous value
 * kept in LastInverse.
 */
using System;

namespace Laser
{
    //класс содержит мноство элементов Electron
    class Count : IDisposable
    {
        public Electron[] E;//массив электронов
        public bool Inverse;//true - если есть инверсия
        public bool LastInverse;//если в прошлый раз была инверсия
        /// <summary>
        /// Each subclass fills this as [from level − 1][to level − 1] percent chances, and a zero
        /// entry never fires.
        /// </summary>
        protected int[][] probability;//вероятность переходов
        protected int N;//число электронов
        private bool disposed = false;
        // new( count of electrons )
        public Count(int n)
        {
            N = n;
            E = new Electron[N];
            for (int i = 0; i < N; i++)
                E[i] = new Electron();
            Inverse = false;
            LastInverse = false;
        } // Count
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        //пересчитать энергию
        public virtual void ReCountEnergy()
        {
        }
    }
}

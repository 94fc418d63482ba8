/*
 * Holds a velocity both as components vx, vy and as an integer length abs with an angle alpha in
 * radians; only the polar constructor derives the components from length and angle.
 */
using System;

namespace Laser
{
    class Vector
    {
        public double vx; //проекция
        public double vy; //проекция
        public int abs;//длина вектора
        public double alpha;//угол, который образует с осью x

        //конструктор по умолчанию
        public Vector()
        {
            // vx and vy stay 0 here, so a default vector does not move a particle.
            abs = 1;
            alpha = 0;
        } // Vector

        /* конструктор
         * параметры: длина вектора и угол, который он образует с осью x
         */
        public Vector(int a, double b)
        {
            abs = a;
            alpha = b;
            // Example: Vector(5, π/2) gives vx ≈ 0 and vy = 5.
            vx = a * Math.Cos(b);
            vy = a * Math.Sin(b);
        } // Vector(int, double)

        /* конструктор
         * параметры: вектор
         */
        public Vector(Vector A)
        {
            abs = A.abs;
            alpha = A.alpha;
            vx = A.vx;
            vy = A.vy;
        } // Vector

        //конструктор
        public Vector(double a, double b)
        {
            vx = a; vy = b;
        } // Vector
    } // class Vector
} // namespace Laser

/*
 * Iterates the beam cross-section over mirror round trips. count applies both mirror
 * reflectivities and the gain, while diff_count applies a diffraction loss and the gain instead.
 * The setters turn percentages into fractions. After its flag (was or were) is cleared, each
 * method's first call returns the start area So, and later calls scale the previous result.
 */
using System;

namespace Laser
{
    class Graph_Count : IDisposable
    {
        double S; //площадь сечения
        double SD; //площадь диффракционного сечения
        double So; //стартовоя площадь сечения
        double p1; //коэффициент отражения
        double p2;
        double L; //растояние между зеркалами
        double alpha; //показатель усиления
        double D; //размер зеркала
        double lambda; // длина волны
        public double teta; //ширина пучка
        double diff; //допустимая диффракция
        public bool was; //посчитали ли уже обычное сечение сечение
        public bool were; //посчитали ли уже диффракционную поправку

        //конструктор пофайлту
        public Graph_Count()
        {
            S = 0; SD = 0;
            D = 0.01;
            lambda = 6e-07;
            // teta is fixed here from the default D and lambda, 1.22·6e-7/0.01 = 7.32e-5, and
            // setting pub_D later does not recompute it.
            teta = 1.22 * lambda / D;
            was = false;
            were = false;
        } // Graph_Count
        
        //сеттеры и геттеры
        public double pub_S { set { S = value; } }
        public double pub_SD { set { SD = value; } }
        public double pub_So { set { So = value; } }
        public double pub_L { get { return L; } set { L = value; } }
        /// <summary>
        /// A percent loss becomes a reflection factor, so 10 gives 0.9.
        /// </summary>
        public double pub_p1 { set { p1 = (1 - value / 100); } }
        public double pub_p2 { set { p2 = (1 - value / 100); } }
        public double pub_alpha { set { alpha = value / 100; } }
        public double pub_D { set { D = value; } }
        public double pub_diff { get { return diff; } set { diff = value; } }

        //подсчёт сечения при ограничениях
        public double count()
        {
            double new_S = So; //присваиваем первоначальное значение
            //если посчитали сечение, то считаем новое
            //иначе ставим сечение в первоначальное
            if (was)
            {
                try
                {
                    // Example: S = 1, p1 = p2 = 0.9, alpha = 0.01 and L = 25 give 0.81·e^0.5 ≈
                    // 1.335.
                    new_S = S * p1 * p2 * Math.Exp(2 * alpha * L);
                }
                catch
                {
                    S = 0;
                }
                S = new_S;
            }
            else S = So;
            was = true;
            return S;
        } // count

        //подсчёт сечения при ограничениях
        public double diff_count()
        {
            double new_S = So; //присваиваем первоначальное значение
            //если посчитали сечение, то считаем новое
            //иначе ставим сечение в первоначальное
            if (were)
            {
                try
                {
                    // Keeps (1 − diff/2) of SD per round trip, e.g. diff = 0.2 keeps 0.9, with the
                    // same gain and no mirror factors.
                    new_S = SD * (1 - diff * 0.5) * Math.Exp(2 * alpha * L);
                }
                catch
                {
                    SD = 0;
                }
                SD = new_S;
            }
            else SD = So;
            were = true;
            return SD;
        } // diff_count

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    } // Graph_Count
}

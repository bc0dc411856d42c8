using System;

namespace WpfApp5
{
    class RandomKey
    {
        private static String baseCalculo = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        Random obj = new Random();
        private char letra;
        int longitud = baseCalculo.Length;
        int longitudnuevacadena = 5;
        String nuevacadena = "";

        public String calc_random_hash()
        {
            for (int i = 0; i < longitudnuevacadena; i++)
            {
                letra = baseCalculo[obj.Next(longitud)];

                nuevacadena = nuevacadena + letra;
            }
            return nuevacadena;
        }

    }
}

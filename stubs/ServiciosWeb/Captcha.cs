// Sustituto (stand-in) de la consulta de RIF: la imagen del codigo de seguridad, un mapa de bits
// (BMP de 24 bits) con los digitos dibujados en una fuente de 5x7 puntos y algo de ruido.
namespace ServiciosWeb
{
    public static class Captcha
    {
        private static readonly string[][] Fuente =
        {
            new[] { "01110", "10001", "10011", "10101", "11001", "10001", "01110" },
            new[] { "00100", "01100", "00100", "00100", "00100", "00100", "01110" },
            new[] { "01110", "10001", "00001", "00010", "00100", "01000", "11111" },
            new[] { "11111", "00010", "00100", "00010", "00001", "10001", "01110" },
            new[] { "00010", "00110", "01010", "10010", "11111", "00010", "00010" },
            new[] { "11111", "10000", "11110", "00001", "00001", "10001", "01110" },
            new[] { "00110", "01000", "10000", "11110", "10001", "10001", "01110" },
            new[] { "11111", "00001", "00010", "00100", "01000", "01000", "01000" },
            new[] { "01110", "10001", "10001", "01110", "10001", "10001", "01110" },
            new[] { "01110", "10001", "10001", "01111", "00001", "00010", "01100" }
        };

        public static byte[] Imagen(string codigo)
        {
            const int escala = 4, margen = 8;
            int ancho = margen * 2 + codigo.Length * 6 * escala, alto = margen * 2 + 7 * escala;
            var pixeles = new bool[ancho, alto];
            for (int c = 0; c < codigo.Length; c++)
                for (int fila = 0; fila < 7; fila++)
                    for (int col = 0; col < 5; col++)
                        if (Fuente[codigo[c] - '0'][fila][col] == '1')
                            for (int dy = 0; dy < escala; dy++)
                                for (int dx = 0; dx < escala; dx++)
                                    pixeles[margen + (c * 6 + col) * escala + dx, margen + fila * escala + dy] = true;
            for (int i = 0; i < ancho * alto / 25; i++)
                pixeles[Random.Shared.Next(ancho), Random.Shared.Next(alto)] ^= true;

            int bytesFila = (ancho * 3 + 3) / 4 * 4;
            var bmp = new byte[54 + bytesFila * alto];
            void Entero(int posicion, int valor) => BitConverter.GetBytes(valor).CopyTo(bmp, posicion);
            bmp[0] = (byte)'B';
            bmp[1] = (byte)'M';
            Entero(2, bmp.Length);
            Entero(10, 54);
            Entero(14, 40);
            Entero(18, ancho);
            Entero(22, alto);
            bmp[26] = 1;
            bmp[28] = 24;
            Entero(34, bytesFila * alto);
            for (int y = 0; y < alto; y++)
                for (int x = 0; x < ancho; x++)
                {
                    // Las filas del BMP van de abajo hacia arriba
                    int posicion = 54 + (alto - 1 - y) * bytesFila + x * 3;
                    byte tono = pixeles[x, y] ? (byte)40 : (byte)230;
                    bmp[posicion] = bmp[posicion + 1] = bmp[posicion + 2] = tono;
                }
            return bmp;
        }
    }
}

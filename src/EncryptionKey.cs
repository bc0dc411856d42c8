using System;

namespace WpfApp5
{
    class EncryptionKey
    {




        ulong lAux;
        string PalabraClave = "DESBLOQUEO";
        private ulong calc_hash(string cBuf)
        {
            int nCi, nLenCbuf;
            lAux = 0;

            nLenCbuf = cBuf.Length;
            for (nCi = 0; nCi < nLenCbuf; nCi++)
            {
                ulong cAguse1 = (ulong)cBuf[nCi];
                ulong cAguse2 = (ulong)cBuf[nLenCbuf - nCi - 1];
                lAux = (ulong)((lAux << 3) ^ cAguse1);
                lAux = (ulong)((lAux << 4) ^ cAguse2);
                lAux = (ulong)(lAux % 999999);
            }
            return lAux;
        }
        public String getEncryptionKey(String RandomCode, String Serial, String Type)
        {
            lAux = calc_hash(RandomCode);
            lAux = (ulong)((lAux << 3) ^ calc_hash(Serial));
            lAux = (ulong)((lAux << 7) ^ calc_hash(Type));
            lAux = (ulong)(lAux % 999999999);
            return lAux.ToString("000000000");
        }

        //metodo para el hash que se utiliza para desloquear el mobile manager
        public String GenerarCodigoVerificacion(String RUC, String MAC, String SerialMaquinaF)
        {
            //Se procede a Encriptar el campo PalabraClave, con los datos de la Maquina Cliente
            String temp_MD5_string = getEncryptionKey(MAC, RUC, PalabraClave);
            String temp_MD5_string2 = getEncryptionKey(MAC, SerialMaquinaF, PalabraClave);
            return getEncryptionKey(temp_MD5_string, temp_MD5_string2, PalabraClave);
        }

        public String GenerarCodigoAsociacion(String codigoRandom, String codigoVerificacionPropio)
        {
            return getEncryptionKey(codigoVerificacionPropio, codigoRandom, PalabraClave);
        }
    }
}

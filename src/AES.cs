using System;
using System.Security.Cryptography;
using System.Text;



using System.ServiceModel;

namespace WpfApp5
{
    class AES
    {
        public string encodingActivation(String[] args)
        {
            if (args == null || args.Length != 2)
            {
                return "FALSE";
            }
            //variables de encryptacion

            //key del encryptado AES
            String palabraMagica = args[0];
            //asignacion de las variables acortada para la lectura
            byte[] KEY_64 = Encoding.ASCII.GetBytes(palabraMagica);
            byte[] IV_64 = new byte[16];
            //usados para realizar el encryptado
            AesCryptoServiceProvider RM = new AesCryptoServiceProvider();
            RM.Key = KEY_64;
            RM.IV = IV_64;
            RM.Padding = PaddingMode.Zeros;
            RM.Mode = CipherMode.ECB;
            try
            {
                //encryptar el mensaje enviado
                return Convert.ToBase64String(EncryptString(RM, args[1]));
            }
            catch
            {
                return "FALSE";
            }
        }

        //encriptar
        private byte[] EncryptString(SymmetricAlgorithm symAlg, string inString)
        {
            byte[] inBlock = Encoding.ASCII.GetBytes(inString);
            return symAlg.CreateEncryptor().TransformFinalBlock(inBlock, 0, inBlock.Length);
        }


        //Decrip
        public String DecrypActivation(String word, String StrKey)
        {
            try
            {
                //variables de desencryptacion
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                byte[] key = Encoding.ASCII.GetBytes(StrKey);
                byte[] IV = new byte[16];
                aes.Key = key;
                aes.IV = IV;
                aes.Padding = PaddingMode.Zeros;
                aes.Mode = CipherMode.ECB;
                //bytes que ingresaran para ser descryptados
                var x = Convert.FromBase64String(word);
                //desencryptado final
                return DecryptBytes(aes, x);
            }
            catch (Exception)
            {
                return "FALSE";
            }
        }

        private string DecryptBytes(SymmetricAlgorithm symAlg, byte[] inBytes)
        {
            byte[] key = symAlg.CreateDecryptor().TransformFinalBlock(inBytes, 0, inBytes.Length);
            return Encoding.ASCII.GetString(key);
        }





    }
}

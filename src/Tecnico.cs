using System;

namespace WpfApp5
{
    class Tecnico
    {
        string Rif, Usuario, Clave;
        public Tecnico() : this("", "", "")
        {
        }

        public Tecnico(String rif, String usuario, String clave)
        {
            this.Rif = rif;
            this.Usuario = usuario;
            this.Clave = clave;
        }

        public String[] getTecnico()
        {
            String[] AuxReturn = { Rif, Usuario, Clave };
            return AuxReturn;
        }
    }
}

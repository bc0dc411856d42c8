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
            return new String[] { Rif, Usuario, Clave };
        }
    }
}

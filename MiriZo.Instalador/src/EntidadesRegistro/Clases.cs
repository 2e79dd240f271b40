namespace MiriZo.EntidadesRegistro.Clases
{
    /// <summary>
    /// Ciudad del registro de clientes que entrega el servicio web.
    /// </summary>
    public class Ciudad
    {
    }

    /// <summary>
    /// Contacto del registro de clientes que recibe el servicio web.
    /// </summary>
    public class Contactos
    {
    }
}

namespace MiriZo.Instalador.miriZoService {
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Respuesta del servicio a la consulta de versión y licencia del cliente.
    /// </summary>
    [DataContract]
    public class VersionCliente {
        
        /// <summary>Indica si el cliente tiene la licencia necesaria para actualizar.</summary>
        [DataMember]
        public bool Licenciado { get; set; }
        
        /// <summary>Carpeta publicada de la versión que le corresponde al cliente.</summary>
        [DataMember]
        public string RutaArchivos { get; set; }
        
        /// <summary>Mensaje de la licencia para mostrar al usuario.</summary>
        [DataMember]
        public string Mensaje { get; set; }
    }
}

namespace MiriZo.Instalador.miriZoService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="miriZoService.IServiceMiriZo")]
    public interface IServiceMiriZo {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarVersionInstalador", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarVersionInstaladorResponse")]
        string consultarVersionInstalador(string programa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarEstado", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarEstadoResponse")]
        bool consultarEstado(ref string MensajeEstado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarVersionActualizacion", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarVersionActualizacionResponse")]
        string consultarVersionActualizacion(string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarFirmas", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarFirmasResponse")]
        System.Collections.Generic.List<MiriZo.Firmas.objetoFirmas> consultarFirmas(string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/GenerarArchivoZIP", ReplyAction="http://tempuri.org/IServiceMiriZo/GenerarArchivoZIPResponse")]
        void GenerarArchivoZIP(System.Collections.Generic.List<MiriZo.Firmas.objetoFirmas> tablaFirmas, string nombreArchivo, string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/EliminarArchivoZip", ReplyAction="http://tempuri.org/IServiceMiriZo/EliminarArchivoZipResponse")]
        void EliminarArchivoZip(string NombreArchivoZip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarTope", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarTopeResponse")]
        bool consultarTope(string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/actualizarNumeroEjecuciones", ReplyAction="http://tempuri.org/IServiceMiriZo/actualizarNumeroEjecucionesResponse")]
        void actualizarNumeroEjecuciones(string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/actualizarRegistroActualizacion", ReplyAction="http://tempuri.org/IServiceMiriZo/actualizarRegistroActualizacionResponse")]
        void actualizarRegistroActualizacion(string Nit, string Nombre, string Ciudad, string ubicacionServidor, string NombreEquipo, string SQLInstalado, string SistemaOperativo, string Teletransporte, string VersionAnterior, string VersionActualizada, string Detalle, string RutaArchivos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/ConsultarVersionCliente", ReplyAction="http://tempuri.org/IServiceMiriZo/ConsultarVersionClienteResponse")]
        VersionCliente ConsultarVersionCliente(string nit, string clavePrimaria, string claveSecundaria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/ConsultarVersionClientePLUS", ReplyAction="http://tempuri.org/IServiceMiriZo/ConsultarVersionClientePLUSResponse")]
        VersionCliente ConsultarVersionClientePLUS(string nit, string clavePrimaria, string claveSecundaria, string CodigoIdentificacion, string IPPublica, string idLicenciaEnviada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/consultarCiudades", ReplyAction="http://tempuri.org/IServiceMiriZo/consultarCiudadesResponse")]
        System.Collections.Generic.List<MiriZo.EntidadesRegistro.Clases.Ciudad> consultarCiudades();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/actualizarContactos", ReplyAction="http://tempuri.org/IServiceMiriZo/actualizarContactosResponse")]
        void actualizarContactos(System.Collections.Generic.List<MiriZo.EntidadesRegistro.Clases.Contactos> listadoContactos, string Nit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/actualizarCliente", ReplyAction="http://tempuri.org/IServiceMiriZo/actualizarClienteResponse")]
        void actualizarCliente(string Nit, string nombre, string direccion, string ciudad, string tel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/ValidarClaveTope", ReplyAction="http://tempuri.org/IServiceMiriZo/ValidarClaveTopeResponse")]
        bool ValidarClaveTope(string claveTope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/InsertarNotificadorHosting", ReplyAction="http://tempuri.org/IServiceMiriZo/InsertarNotificadorHostingResponse")]
        void InsertarNotificadorHosting(string idEmpresa, System.DateTime fecha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceMiriZo/ActualizarUbicacionLicencia", ReplyAction="http://tempuri.org/IServiceMiriZo/ActualizarUbicacionLicenciaResponse")]
        void ActualizarUbicacionLicencia(System.Guid idLicencia, string Ubicacion);
    }
}

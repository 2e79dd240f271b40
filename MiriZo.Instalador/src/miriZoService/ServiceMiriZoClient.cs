#pragma warning disable 1591

namespace MiriZo.Instalador.miriZoService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceMiriZoClient : System.ServiceModel.ClientBase<MiriZo.Instalador.miriZoService.IServiceMiriZo>, MiriZo.Instalador.miriZoService.IServiceMiriZo {
        
        public ServiceMiriZoClient() {
        }
        
        public ServiceMiriZoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceMiriZoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceMiriZoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceMiriZoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string consultarVersionInstalador(string programa) {
            return base.Channel.consultarVersionInstalador(programa);
        }
        
        public bool consultarEstado(ref string MensajeEstado) {
            return base.Channel.consultarEstado(ref MensajeEstado);
        }
        
        public string consultarVersionActualizacion(string RutaArchivos) {
            return base.Channel.consultarVersionActualizacion(RutaArchivos);
        }
        
        public System.Collections.Generic.List<MiriZo.Firmas.objetoFirmas> consultarFirmas(string RutaArchivos) {
            return base.Channel.consultarFirmas(RutaArchivos);
        }
        
        public void GenerarArchivoZIP(System.Collections.Generic.List<MiriZo.Firmas.objetoFirmas> tablaFirmas, string nombreArchivo, string RutaArchivos) {
            base.Channel.GenerarArchivoZIP(tablaFirmas, nombreArchivo, RutaArchivos);
        }
        
        public void EliminarArchivoZip(string NombreArchivoZip) {
            base.Channel.EliminarArchivoZip(NombreArchivoZip);
        }
        
        public bool consultarTope(string RutaArchivos) {
            return base.Channel.consultarTope(RutaArchivos);
        }
        
        public void actualizarNumeroEjecuciones(string RutaArchivos) {
            base.Channel.actualizarNumeroEjecuciones(RutaArchivos);
        }
        
        public void actualizarRegistroActualizacion(string Nit, string Nombre, string Ciudad, string ubicacionServidor, string NombreEquipo, string SQLInstalado, string SistemaOperativo, string Teletransporte, string VersionAnterior, string VersionActualizada, string Detalle, string RutaArchivos) {
            base.Channel.actualizarRegistroActualizacion(Nit, Nombre, Ciudad, ubicacionServidor, NombreEquipo, SQLInstalado, SistemaOperativo, Teletransporte, VersionAnterior, VersionActualizada, Detalle, RutaArchivos);
        }
        
        public MiriZo.Instalador.miriZoService.VersionCliente ConsultarVersionCliente(string nit, string clavePrimaria, string claveSecundaria) {
            return base.Channel.ConsultarVersionCliente(nit, clavePrimaria, claveSecundaria);
        }
        
        public MiriZo.Instalador.miriZoService.VersionCliente ConsultarVersionClientePLUS(string nit, string clavePrimaria, string claveSecundaria, string CodigoIdentificacion, string IPPublica, string idLicenciaEnviada) {
            return base.Channel.ConsultarVersionClientePLUS(nit, clavePrimaria, claveSecundaria, CodigoIdentificacion, IPPublica, idLicenciaEnviada);
        }
        
        public System.Collections.Generic.List<MiriZo.EntidadesRegistro.Clases.Ciudad> consultarCiudades() {
            return base.Channel.consultarCiudades();
        }
        
        public void actualizarContactos(System.Collections.Generic.List<MiriZo.EntidadesRegistro.Clases.Contactos> listadoContactos, string Nit) {
            base.Channel.actualizarContactos(listadoContactos, Nit);
        }
        
        public void actualizarCliente(string Nit, string nombre, string direccion, string ciudad, string tel) {
            base.Channel.actualizarCliente(Nit, nombre, direccion, ciudad, tel);
        }
        
        public bool ValidarClaveTope(string claveTope) {
            return base.Channel.ValidarClaveTope(claveTope);
        }
        
        public void InsertarNotificadorHosting(string idEmpresa, System.DateTime fecha) {
            base.Channel.InsertarNotificadorHosting(idEmpresa, fecha);
        }
        
        public void ActualizarUbicacionLicencia(System.Guid idLicencia, string Ubicacion) {
            base.Channel.ActualizarUbicacionLicencia(idLicencia, Ubicacion);
        }
    }
}

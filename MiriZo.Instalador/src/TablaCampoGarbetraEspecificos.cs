using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace MiriZo.Instalador
{
    public class TablaCampoGarbetraEspecificos
    {
        public TablaCampoGarbetraEspecificos()
        {
        }

        /// <summary>
        /// Obtiene o establece un valor para pIdTabla
        /// </summary>		
        [DisplayName("pIdTabla")]
        public Guid IdTabla
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para NombreTabla
        /// </summary>		
        [DisplayName("NombreTabla")]
        public string NombreTabla
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para IdSubsistema
        /// </summary>		
        [DisplayName("IdSubsistema")]
        public Guid IdSubsistema
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Descripcion
        /// </summary>		
        [DisplayName("Descripcion")]
        public string Descripcion
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para OrdenIR
        /// </summary>		
        [DisplayName("OrdenIR")]
        public string OrdenIR
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Sincroniza
        /// </summary>		
        [DisplayName("Sincroniza")]
        public bool Sincroniza
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsControlGarbeTra
        /// </summary>		
        [DisplayName("EsControlGarbeTra")]
        public bool EsControlGarbeTra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para InicialID
        /// </summary>		
        [DisplayName("InicialID")]
        public bool InicialID
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsPropio
        /// </summary>		
        [DisplayName("EsPropio")]
        public bool EsPropio
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para SeActualiza
        /// </summary>		
        [DisplayName("SeActualiza")]
        public bool SeActualiza
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para SeMigra
        /// </summary>		
        [DisplayName("SeMigra")]
        public bool SeMigra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Eliminar
        /// </summary>		
        [DisplayName("Eliminar")]
        public bool Eliminar
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para FechaAct
        /// </summary>		
        [DisplayName("FechaAct")]
        public DateTime FechaAct
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para ActualizaValorIncial
        /// </summary>		
        [DisplayName("ActualizaValorIncial")]
        public bool ActualizaValorIncial
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para PKTeletransporte
        /// </summary>		
        [DisplayName("PKTeletransporte")]
        public string PKTeletransporte
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para TablaMovimiento
        /// </summary>		
        [DisplayName("TablaMovimiento")]
        public string TablaMovimiento
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para TrInserUpdateTeletransporte
        /// </summary>		
        [DisplayName("TrInserUpdateTeletransporte")]
        public string TrInserUpdateTeletransporte
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para TrDeleteTeletransporte
        /// </summary>		
        [DisplayName("TrDeleteTeletransporte")]
        public string TrDeleteTeletransporte
        {
            get;
            set;
        }

        public static List<TablaCampoGarbetraEspecificos> ConsultarlistadoTablaGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<TablaCampoGarbetraEspecificos> lstTablaGarbetraEspecificos = new List<TablaCampoGarbetraEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                Instalador objInstalador = new Instalador(false);
                string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

                SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
                using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
                {
                    Conexion.Open();
                    using (var comando = new SqlCommand("sp_TablaGarbetraEspecificos", Conexion))
                    {
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandTimeout = 600;
                        string rutaTablas = Path.Combine(rutaTecnico, "TablaGarbetra.xml");
                        comando.Parameters.Add(new SqlParameter("@pRutaXMLTablas", SqlDbType.VarChar) { Value = rutaTablas });
                        using (SqlDataReader reader = comando.ExecuteReader())
                        {
                            DataTable dt = new DataTable();
                            dt.Load(reader);
                            foreach (DataRow r in dt.Rows)
                            {
                                TablaCampoGarbetraEspecificos tablaGarbetra = new TablaCampoGarbetraEspecificos
                                {
                                    IdTabla = (Guid)r["IdTabla"],
                                    NombreTabla = (string)r["NombreTabla"],
                                    IdSubsistema = (Guid)r["idSubsistema"],
                                    Descripcion = (string)r["Descripcion"],
                                    OrdenIR = (string)r["OrdenIR"],
                                    Sincroniza = (bool)r["Sincroniza"],
                                    EsControlGarbeTra = (bool)r["EsControlGarbeTra"],
                                    InicialID = (bool)r["InicialID"],
                                    EsPropio = (bool)r["EsPropio"],
                                    SeActualiza = (bool)r["SeActualiza"],
                                    SeMigra = (bool)r["SeMigra"],
                                    Eliminar = (bool)r["Eliminar"],
                                    FechaAct = (DateTime)r["FechaAct"],
                                    ActualizaValorIncial = (bool)r["ActualizaValorIncial"],
                                    PKTeletransporte = (string)r["PKTeletransporte"],
                                    TablaMovimiento = (string)r["TablaMovimiento"],
                                    TrInserUpdateTeletransporte = (string)r["TrInserUpdateTeletransporte"],
                                    TrDeleteTeletransporte = (string)r["TrDeleteTeletransporte"],
                                };
                                lstTablaGarbetraEspecificos.Add(tablaGarbetra);
                            }

                            Conexion.Close();

                            return lstTablaGarbetraEspecificos;
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Obtiene o establece un valor para IdCampo
        /// </summary>		
        [DisplayName("IdCampo")]
        public Guid IdCampo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para IdTabla
        /// </summary>		
        [DisplayName("IdTabla")]
        public Guid IdTablaCampoGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para NombreCampo
        /// </summary>		
        [DisplayName("NombreCampo")]
        public string NombreCampo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Tipo
        /// </summary>		
        [DisplayName("Tipo")]
        public string Tipo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Longitud
        /// </summary>		
        [DisplayName("Longitud")]
        public int Longitud
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Decimal
        /// </summary>		
        [DisplayName("Decimal")]
        public int Decimal
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Defecto
        /// </summary>		
        [DisplayName("Defecto")]
        public string Defecto
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Inicial
        /// </summary>		
        [DisplayName("Inicial")]
        public string Inicial
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsCampoClave
        /// </summary>		
        [DisplayName("EsCampoClave")]
        public bool EsCampoClave
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsIdentity
        /// </summary>		
        [DisplayName("EsIdentity")]
        public bool EsIdentity
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para SincronizaClave
        /// </summary>		
        [DisplayName("SincronizaClave")]
        public bool SincronizaClave
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para SincronizaFecha
        /// </summary>		
        [DisplayName("SincronizaFecha")]
        public bool SincronizaFecha
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Descripcion
        /// </summary>		
        [DisplayName("Descripcion")]
        public string DescripcionCampoGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Usuario
        /// </summary>		
        [DisplayName("Usuario")]
        public bool Usuario
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Titulo
        /// </summary>		
        [DisplayName("Titulo")]
        public string Titulo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Formato
        /// </summary>		
        [DisplayName("Formato")]
        public string Formato
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Orden
        /// </summary>		
        [DisplayName("Orden")]
        public Decimal Orden
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Validacion
        /// </summary>		
        [DisplayName("Validacion")]
        public string Validacion
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Modulo
        /// </summary>		
        [DisplayName("Modulo")]
        public string Modulo
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsPropio
        /// </summary>		
        [DisplayName("EsPropio")]
        public bool EsPropioCampoGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Permitenulos
        /// </summary>		
        [DisplayName("Permitenulos")]
        public bool Permitenulos
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para Eliminar
        /// </summary>		
        [DisplayName("Eliminar")]
        public bool EliminarCampoGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para EsRowGuid
        /// </summary>		
        [DisplayName("EsRowGuid")]
        public bool EsRowGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para FechaAct
        /// </summary>		
        [DisplayName("FechaAct")]
        public DateTime FechaActCampoGarbetra
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece un valor para TipoDatoFox
        /// </summary>		
        [DisplayName("TipoDatoFox")]
        public string TipoDatoFox
        {
            get;
            set;
        }

        public static List<TablaCampoGarbetraEspecificos> ConsultarlistadoCampoGarbetraEspecificos(string nombreServidor, string rutaTecnico)
        {
            List<TablaCampoGarbetraEspecificos> lstCampoGarbetraEspecificos = new List<TablaCampoGarbetraEspecificos>();
            if (!string.IsNullOrWhiteSpace(nombreServidor))
            {
                Instalador objInstalador = new Instalador(false);
                string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

                SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
                using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
                {
                    Conexion.Open();
                    using (var comando = new SqlCommand("sp_CampoGarbetraEspecificos", Conexion))
                    {
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandTimeout = 600;
                        string rutaCampos = Path.Combine(rutaTecnico, "CampoGarbetra.xml");
                        comando.Parameters.Add(new SqlParameter("@pRutaXMLCampos", SqlDbType.VarChar) { Value = rutaCampos });
                        using (SqlDataReader reader = comando.ExecuteReader())
                        {
                            DataTable dt = new DataTable();
                            dt.Load(reader);
                            foreach (DataRow r in dt.Rows)
                            {
                                TablaCampoGarbetraEspecificos campoGarbetra = new TablaCampoGarbetraEspecificos
                                {
                                    IdCampo = (Guid)r["IdCampo"],
                                    IdTablaCampoGarbetra = (Guid)r["IdTabla"],
                                    NombreTabla = r["Nombretabla"].ToString(),
                                    NombreCampo = (string)r["NombreCampo"],
                                    Tipo = (string)r["Tipo"],
                                    Longitud = (int)r["Longitud"],
                                    Decimal = (int)r["Decimal"],
                                    Defecto = (string)r["Defecto"],
                                    Inicial = (string)r["Inicial"],
                                    EsCampoClave = (bool)r["EsCampoClave"],
                                    EsIdentity = (bool)r["EsIdentity"],
                                    SincronizaClave = (bool)r["SincronizaClave"],
                                    SincronizaFecha = (bool)r["SincronizaFecha"],
                                    DescripcionCampoGarbetra = (string)r["Descripcion"],
                                    Usuario = (bool)r["Usuario"],
                                    Titulo = (string)r["Titulo"],
                                    Formato = (string)r["Formato"],
                                    Orden = (decimal)r["Orden"],
                                    Validacion = (string)r["Validacion"],
                                    Modulo = (string)r["Modulo"],
                                    EsPropioCampoGarbetra = (bool)r["EsPropio"],
                                    Permitenulos = (bool)r["Permitenulos"],
                                    EliminarCampoGarbetra = (bool)r["Eliminar"],
                                    EsRowGuid = (bool)r["EsRowGuid"],
                                    FechaActCampoGarbetra = (DateTime)r["FechaAct"],
                                    TipoDatoFox = (string)r["TipoDatoFox"]
                                };
                                lstCampoGarbetraEspecificos.Add(campoGarbetra);
                            }

                            Conexion.Close();

                            return lstCampoGarbetraEspecificos;
                        }

                    }
                }
            }
            return null;
        }

        public void InsertTablaGarbetraEspecificos(string xmlString, string nombreServidor)
        {
            Instalador objInstalador = new Instalador(false);
            string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

            SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
            using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
            {
                Conexion.Open();
                using (var comando = new SqlCommand("sp_InsertTablaGarbetraEspecificos", Conexion))
                {
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    comando.CommandTimeout = 600;
                    comando.ExecuteNonQuery();
                }
                Conexion.Close();
            }
        }

        public void InsertCampoGarbetraEspecificos(string xmlString, string nombreServidor)
        {
            Instalador objInstalador = new Instalador(false);
            string stringConexion = objInstalador.armarCadenaConexion(nombreServidor);

            SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(stringConexion);
            using (SqlConnection Conexion = new SqlConnection(stringBuilder.ConnectionString))
            {
                Conexion.Open();
                using (var comando = new SqlCommand("sp_InsertCampoGarbetraEspecificos", Conexion))
                {
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.CommandTimeout = 600;
                    comando.Parameters.Add(new SqlParameter("@pXmlString", SqlDbType.VarChar) { Value = xmlString });
                    comando.ExecuteNonQuery();
                }
                Conexion.Close();
            }
        }
    }
}

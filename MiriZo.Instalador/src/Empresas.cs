/*
 * Reads and writes each company's update options in the mtempresa table. Consultar loads the rows
 * with EMPRESA=1 into a list, and Actualizar writes the two flags of each item back, matched by
 * CODEMPRESA. Each method opens its own connection from the string it is given and does nothing if
 * that string is blank. Errors are not thrown to the caller; they are shown in an error message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiriZo.Instalador
{
    public class Empresas
    {
        /// <summary>
        /// Holds the trimmed CODEMPRESA value, which Actualizar uses as the key for its update.
        /// </summary>
        [Category("General")]
        [Description("Nombre de la empresa, coincide con el nombre de la base de datos.")]
        [DisplayName("Empresa")]
        public string empresa { get; set; }

        [Category("General")]
        [Description("Indica si ejecuta análisis de estructuras automaticamente al actualizar.")]
        [DisplayName("Ejecuta Análisis")]
        public bool ejecutaAnalisis { get; set; }

        [Category("General")]
        [Description("Indica si guarda backup de la base de datos en el proceso de actualización.")]
        [DisplayName("Genera Backup")]
        public bool generaBackup { get; set; }

        /// <summary>
        /// Returns an empty list when the connection string is blank.
        /// </summary>
        static public List<Empresas> Consultar(String cadenaConexion)
        {
            List<Empresas> empresas = new List<Empresas>();

            try
            {

                if (!String.IsNullOrWhiteSpace(cadenaConexion))
                {
                    // Parsing happens here, so a malformed connection string throws and goes to
                    // the catch block.
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(cadenaConexion);


                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(csb.ConnectionString))
                    {
                        conn.Open();
                        // isnull turns a NULL flag into 0, so the reader does not return DBNull
                        // for the bool casts further down.
                        String sql = @"select CODEMPRESA,isnull(EJECUTAANALISIS,0),isnull(GENERABACKUP,0) from mtempresa where EMPRESA=1";
                        // A CommandTimeout of 0 lets the command run with no time limit.
                        using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn) { CommandTimeout = 0 })
                        {
                           
                            using (System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader())
                            {
                                while (rdr.Read())

                                {
                                    Empresas em = new Empresas();
                                    // Trimming strips padding, so "EMP1   " becomes "EMP1".
                                    em.empresa = rdr.GetValue(0).ToString().Trim();
                                    em.ejecutaAnalisis = (bool) rdr.GetValue(1);
                                    em.generaBackup = (bool) rdr.GetValue(2);
                                    empresas.Add(em);
                                }
                            }
                        }
                       
                        conn.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                // If a read fails partway, the rows already added are still returned after this
                // message.
                MessageBox.Show(ex.Message, "Consultar Empresas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return empresas;
        }




        /// <summary>
        /// Each item gets its own UPDATE with no transaction. If item 3 of 5 fails, items 1 and 2
        /// stay updated, and the rest are skipped.
        /// </summary>
        static public void Actualizar(BindingList<Empresas> empresasActualizar,String cadenaConexion)
        {
            try
            {

                if (!String.IsNullOrWhiteSpace(cadenaConexion))
                {
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(cadenaConexion);

                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(csb.ConnectionString))
                    {
                        conn.Open();
                        
                        
                        foreach (Empresas emp in empresasActualizar)
                        {
                            // Each bool becomes the literal text "0" or "1", so only these two
                            // values are ever placed in the SQL text.
                            String ejecutaAnalisis = "0";
                            String generaBackup = "0";

                            if (emp.ejecutaAnalisis)
                                ejecutaAnalisis = "1";

                            if (emp.generaBackup)
                                generaBackup = "1";


                            String sql = "Update mtEmpresa set EJECUTAANALISIS="+ ejecutaAnalisis + ",GENERABACKUP="+ generaBackup + " where CODEMPRESA=@codEmpresa";
                            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn) { CommandTimeout = 0 })
                            {
                                // An item whose key matches no row changes nothing. A null empresa
                                // throws here, and the catch block reports it.
                                cmd.Parameters.AddWithValue("@codEmpresa", emp.empresa.Trim());

                                cmd.ExecuteNonQuery();
                              
                            }
                        }

                         

                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error ends the loop and is only reported to the user. The caller gets no
                // signal that the update failed.
                MessageBox.Show(ex.Message,"Actualizar Empresas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

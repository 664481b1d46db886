/*
 * Builds the product's database structure in two passes: first every SQL statement in Structures
 * runs in array order, then every entry in Books is created, with a progress percentage reported
 * after each step. Both arrays are static and read-only, so adding a table or a book means adding
 * a row, and the progress total follows by itself. ExecuteStructure, CreateBook and
 * OnProgressPercent come from CLS_AssemblyStructure.
 */
using System;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    // Table check of BlackListsNET: creates every table, book and catalogue row the product uses; running it again keeps the data.
    public class CHKBlackListsNET : CLS_AssemblyStructure
    {
        /// <summary>
        /// Rows of (table name, MySQL statement). CREATE TABLE IF NOT EXISTS leaves an existing
        /// table and its rows alone. The INSERT IGNORE row skips catalogue entries whose NUM_DOC
        /// key is already present, so repeating the check adds no duplicates. That row must stay
        /// after the CREATE row of the same table, because it needs the table to exist.
        /// </summary>
        private static readonly string[,] Structures =
        {
            { "BL_ConfiguracionGeneral", "CREATE TABLE IF NOT EXISTS BL_ConfiguracionGeneral (Id INT NOT NULL PRIMARY KEY, DirDescargaCSV VARCHAR(500), DirDescargaXML VARCHAR(500), CorreoDestinatarios VARCHAR(500))" },
            { "BL_BitacoraDescarga", "CREATE TABLE IF NOT EXISTS BL_BitacoraDescarga (Id INT AUTO_INCREMENT PRIMARY KEY, Lista VARCHAR(30) NOT NULL, Archivo VARCHAR(500), Registros INT NOT NULL DEFAULT 0, Fecha DATETIME NOT NULL)" },
            { "BL_Articulo69", "CREATE TABLE IF NOT EXISTS BL_Articulo69 (Id INT AUTO_INCREMENT PRIMARY KEY, LISTA VARCHAR(50) NOT NULL, RFC VARCHAR(13) NOT NULL, RAZONSOCIAL VARCHAR(500), PERSONA VARCHAR(10), SUPUESTO VARCHAR(100), FECHAINICIAL DATE, MONTO DECIMAL(18,2), FECHAPUBLICACION DATE, ENTIDADFEDERATIVA VARCHAR(100), INDEX (RFC))" },
            { "BL_Articulo69B", "CREATE TABLE IF NOT EXISTS BL_Articulo69B (Id INT AUTO_INCREMENT PRIMARY KEY, LISTA VARCHAR(50) NOT NULL, RFC VARCHAR(13) NOT NULL, RAZONSOCIAL VARCHAR(500), TIPO VARCHAR(50), INFOSATPRESUNTO VARCHAR(250), FECHASATPRESUNTO DATE, INFODOFPRESUNTO VARCHAR(250), FECHADOFPRESUNTO DATE, INFODESVIRTUARON VARCHAR(250), FECHASATDESVIRTUARON DATE, INFODESVIRTUARONDOF VARCHAR(250), FECHADOFDESVIRTUARON DATE, INFODEFINITIVO VARCHAR(250), FECHASATDEFINITIVO DATE, INFODEFINITIVODOF VARCHAR(250), FECHADOFDEFINITIVO DATE, INFOSENTENCIAFAVORABLE VARCHAR(250), FECHASATSENTENCIAFAVORABLE DATE, INFOSENTENCIAFAVORABLEDOF VARCHAR(250), FECHADOFSENTENCIAFAVORABLE DATE, INDEX (RFC))" },
            { "BL_PublicacionesDOF", "CREATE TABLE IF NOT EXISTS BL_PublicacionesDOF (Id INT AUTO_INCREMENT PRIMARY KEY, LISTA VARCHAR(50) NOT NULL, OFICIO VARCHAR(100) NOT NULL, FECHADEPUBLICACION DATE, TIPO VARCHAR(50), RFC VARCHAR(13) NOT NULL, RAZONSOCIAL VARCHAR(500), FECHANOTIFICACION DATE, INDEX (RFC))" },
            { "BL_Notificaciones", "CREATE TABLE IF NOT EXISTS BL_Notificaciones (Id INT AUTO_INCREMENT PRIMARY KEY, LISTA VARCHAR(50) NOT NULL, OFICIO VARCHAR(100) NOT NULL, FECHADEPUBLICACION DATE, TIPO VARCHAR(50), RFC VARCHAR(13) NOT NULL, RAZONSOCIAL VARCHAR(500), FECHANOTIFICACION DATE, INDEX (RFC))" },
            { "BL_EstatusInvestigacion", "CREATE TABLE IF NOT EXISTS BL_EstatusInvestigacion (NUM_DOC INT NOT NULL PRIMARY KEY, Estatus VARCHAR(100) NOT NULL)" },
            { "BL_EstatusInvestigacion", "INSERT IGNORE INTO BL_EstatusInvestigacion (NUM_DOC, Estatus) VALUES (1, 'En Investigación'), (2, 'Investigado Sin Riesgo'), (3, 'Investigado Con Riesgo'), (4, 'Remover Estatus')" },
            { "BL_HistorialVerificacion", "CREATE TABLE IF NOT EXISTS BL_HistorialVerificacion (IDBITACORA INT AUTO_INCREMENT PRIMARY KEY, Fecha DATETIME NOT NULL, Articulo INT NOT NULL, TipoVerificacion INT NOT NULL, Origen INT NOT NULL, Usuario VARCHAR(100), Estilo INT NOT NULL DEFAULT 0, Verificados INT NOT NULL DEFAULT 0, Encontrados INT NOT NULL DEFAULT 0)" },
            { "BL_HistorialVerificacionDetalle", "CREATE TABLE IF NOT EXISTS BL_HistorialVerificacionDetalle (Id INT AUTO_INCREMENT PRIMARY KEY, IDBITACORA INT NOT NULL, RFC VARCHAR(13) NOT NULL, RAZONSOCIAL VARCHAR(500), ORIGEN VARCHAR(30), SAT TINYINT NOT NULL, TIPOSAT VARCHAR(250), DOF TINYINT NOT NULL, TIPODOF VARCHAR(250), NOTIFICACIONES TINYINT NOT NULL, TIPONOTIFICACION VARCHAR(250), INDEX (IDBITACORA), INDEX (RFC))" },
            { "BL_EstatusRFC", "CREATE TABLE IF NOT EXISTS BL_EstatusRFC (RFC VARCHAR(13) NOT NULL, Articulo INT NOT NULL, Estatus VARCHAR(100) NOT NULL, Usuario VARCHAR(100), Fecha DATETIME NOT NULL, PRIMARY KEY (RFC, Articulo))" },
            { "BL_Adjuntos", "CREATE TABLE IF NOT EXISTS BL_Adjuntos (Id INT AUTO_INCREMENT PRIMARY KEY, RFC VARCHAR(13) NOT NULL, Origen VARCHAR(30), Articulo INT, Archivo VARCHAR(255) NOT NULL, Contenido LONGBLOB, Fecha DATETIME NOT NULL)" },
        };

        /// <summary>
        /// Rows of (book key, display name) handed to CreateBook. The events code looks up the keys
        /// eIntegradorProveedores and eIntegradorClientes in eBook_Books.
        /// </summary>
        private static readonly string[,] Books =
        {
            { "eIntegradorProveedores", "Proveedores" },
            { "eIntegradorClientes", "Clientes" },
            { "eFact_CompanyInfo", "Datos de la Empresa" },
        };

        public void ExecuteAssemblyBookStructure()
        {
            // Progress is measured against the steps of both loops: 12 structures plus 3 books
            // give 15.
            int total = Structures.GetLength(0) + Books.GetLength(0);
            for (int i = 0; i < Structures.GetLength(0); i++)
            {
                ExecuteStructure(Structures[i, 0], Structures[i, 1]);
                // Integer division rounds down. After the first statement the value is 1*100/15 =
                // 6, and the last structure reports 12*100/15 = 80.
                OnProgressPercent((i + 1) * 100 / total);
            }
            for (int i = 0; i < Books.GetLength(0); i++)
            {
                CreateBook(Books[i, 0], Books[i, 1]);
                // Book steps continue the count after the structures, so the last book reports
                // 15*100/15 = 100.
                OnProgressPercent((Structures.GetLength(0) + i + 1) * 100 / total);
            }
        }
    }
}

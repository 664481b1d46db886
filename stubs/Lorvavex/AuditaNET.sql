-- Stand-in for the installation of the maker's (LORVAVEX) AuditaNET satellite: its SAT invoice tables, the eBook
-- book and reports it registers and the Guardata tables its exports write to. Run it on the System database:
-- mariadb -h 127.0.0.1 -u USER -pPASSWORD DATABASE < stubs/Lorvavex/AuditaNET.sql
CREATE TABLE IF NOT EXISTS gMaestraSAT (ID INT AUTO_INCREMENT PRIMARY KEY, UUID VARCHAR(36) NOT NULL UNIQUE, Origen VARCHAR(50) NOT NULL,
  VersionCFDI VARCHAR(5), TipoComprobante VARCHAR(20), Serie VARCHAR(25), Folio VARCHAR(40), RFCEmisor VARCHAR(13) NOT NULL, NombreEmisor VARCHAR(250),
  RFCReceptor VARCHAR(13) NOT NULL, NombreReceptor VARCHAR(250), FechaFacturacion DATETIME NOT NULL, FechaTimbrado DATETIME,
  Moneda VARCHAR(5) NOT NULL DEFAULT 'MXN', TipoDeCambio DECIMAL(18,6) NOT NULL DEFAULT 1, SubTotal DECIMAL(18,2) NOT NULL DEFAULT 0,
  IVA DECIMAL(18,2) NOT NULL DEFAULT 0, Total DECIMAL(18,2) NOT NULL DEFAULT 0, Estatus VARCHAR(20) NOT NULL DEFAULT 'Vigente',
  IdPDF INT NOT NULL DEFAULT 0, XML LONGTEXT, INDEX (RFCEmisor), INDEX (RFCReceptor));
CREATE TABLE IF NOT EXISTS gComprobanteSAT (IdMaestra INT NOT NULL PRIMARY KEY, SelloCFD TEXT);
CREATE TABLE IF NOT EXISTS gQRCode (Ancho INT NOT NULL, IdMaestra INT NOT NULL, Contenido VARCHAR(500), PRIMARY KEY (Ancho, IdMaestra));
CREATE TABLE IF NOT EXISTS gBitacora (Id INT AUTO_INCREMENT PRIMARY KEY, Fecha DATETIME NOT NULL, Proceso VARCHAR(100), Documento VARCHAR(250),
  Detalle VARCHAR(250), IdDocumento INT, Estatus VARCHAR(100), TipoComprobante VARCHAR(20), Observaciones VARCHAR(250));
CREATE TABLE IF NOT EXISTS eBook_Books (Id INT AUTO_INCREMENT PRIMARY KEY, Clave VARCHAR(100) NOT NULL UNIQUE, Descripcion VARCHAR(250), ActualFolio INT NOT NULL DEFAULT 1);
INSERT IGNORE INTO eBook_Books (Clave, Descripcion) VALUES ('gMaestraSAT', 'Comprobantes SAT');
CREATE TABLE IF NOT EXISTS eBook_Adjuntos (Id INT AUTO_INCREMENT PRIMARY KEY, Nombre VARCHAR(250), Datos LONGBLOB);
CREATE TABLE IF NOT EXISTS eBook_Reportes (Id INT AUTO_INCREMENT PRIMARY KEY, Nombre VARCHAR(100) NOT NULL UNIQUE, Consulta TEXT NOT NULL);
INSERT IGNORE INTO eBook_Reportes (Nombre, Consulta) VALUES
  ('GetComprobantesSAT', 'SELECT m.UUID, m.Serie, m.Folio, m.TipoComprobante, m.RFCEmisor, m.NombreEmisor, m.RFCReceptor, m.NombreReceptor, m.FechaFacturacion, m.Moneda, m.SubTotal, m.IVA, m.Total, q.Contenido AS QR FROM gMaestraSAT m LEFT JOIN gQRCode q ON q.IdMaestra = m.ID WHERE FIND_IN_SET(m.ID, @gMaestraIds)'),
  ('GetRecibosSAT', 'SELECT m.UUID, m.Serie, m.Folio, m.RFCEmisor, m.NombreEmisor, m.RFCReceptor AS RFCEmpleado, m.NombreReceptor AS Empleado, m.FechaFacturacion, m.Total, q.Contenido AS QR FROM gMaestraSAT m LEFT JOIN gQRCode q ON q.IdMaestra = m.ID WHERE FIND_IN_SET(m.ID, @gMaestraIds)');
-- The satellite's registration and its subset of invoices by RFC (FILTER_PARM01 = RFC, FILTER_PARM02 = PROVEEDORES / CLIENTES).
CREATE TABLE IF NOT EXISTS eBook_Satelites (Nombre VARCHAR(50) NOT NULL PRIMARY KEY);
INSERT IGNORE INTO eBook_Satelites (Nombre) VALUES ('AuditaNET');
CREATE TABLE IF NOT EXISTS eBook_Subsets (Id INT AUTO_INCREMENT PRIMARY KEY, Nombre VARCHAR(100) NOT NULL UNIQUE, Consulta TEXT NOT NULL);
INSERT IGNORE INTO eBook_Subsets (Nombre, Consulta) VALUES ('SubSetFactByPagosAuditaNET_LN',
  'SELECT UUID, Serie, Folio, TipoComprobante, RFCEmisor, NombreEmisor, RFCReceptor, NombreReceptor, FechaFacturacion, Moneda, Total, Estatus FROM gMaestraSAT WHERE (RFCEmisor = @FILTER_PARM01 AND @FILTER_PARM02 <> ''CLIENTES'') OR (RFCReceptor = @FILTER_PARM01 AND @FILTER_PARM02 <> ''PROVEEDORES'') ORDER BY FechaFacturacion');

-- Stand-in for the installation of the maker's (LORVAVEX) Guardata satellite: the company's own invoices, its registration
-- and its subset of invoices by RFC. Run it on the System database:
-- mariadb -h 127.0.0.1 -u USER -pPASSWORD DATABASE < stubs/Lorvavex/Guardata.sql
CREATE TABLE IF NOT EXISTS gMaestra (ID INT AUTO_INCREMENT PRIMARY KEY, UUID VARCHAR(36) NOT NULL UNIQUE, TipoComprobante VARCHAR(20), Serie VARCHAR(25),
  Folio VARCHAR(40), RFCEmisor VARCHAR(13) NOT NULL, NombreEmisor VARCHAR(250), RFCReceptor VARCHAR(13) NOT NULL, NombreReceptor VARCHAR(250),
  FechaFacturacion DATETIME NOT NULL, Moneda VARCHAR(5) NOT NULL DEFAULT 'MXN', Total DECIMAL(18,2) NOT NULL DEFAULT 0,
  Estatus VARCHAR(20) NOT NULL DEFAULT 'Vigente', INDEX (RFCEmisor), INDEX (RFCReceptor));
CREATE TABLE IF NOT EXISTS eBook_Satelites (Nombre VARCHAR(50) NOT NULL PRIMARY KEY);
INSERT IGNORE INTO eBook_Satelites (Nombre) VALUES ('Guardata');
CREATE TABLE IF NOT EXISTS eBook_Subsets (Id INT AUTO_INCREMENT PRIMARY KEY, Nombre VARCHAR(100) NOT NULL UNIQUE, Consulta TEXT NOT NULL);
INSERT IGNORE INTO eBook_Subsets (Nombre, Consulta) VALUES ('SubSetFactByPagosGuardata_LN',
  'SELECT UUID, Serie, Folio, TipoComprobante, RFCEmisor, NombreEmisor, RFCReceptor, NombreReceptor, FechaFacturacion, Moneda, Total, Estatus FROM gMaestra WHERE (RFCEmisor = @FILTER_PARM01 AND @FILTER_PARM02 <> ''CLIENTES'') OR (RFCReceptor = @FILTER_PARM01 AND @FILTER_PARM02 <> ''PROVEEDORES'') ORDER BY FechaFacturacion');

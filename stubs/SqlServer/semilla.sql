-- Semilla del SUSTITUTO de SQL Server para MiriZo (no es SQL Server): la ejecuta servidor_sql.py,
-- con su propio traductor de T-SQL a SQLite, la primera vez que arranca con una carpeta de datos nueva.
-- Crea la base de control CONTROL_GARBETRAEnterprise y las bases de las empresas EMPRESA1 y EMPRESA2.
CREATE DATABASE [CONTROL_GARBETRAEnterprise]
CREATE DATABASE [EMPRESA1]
CREATE DATABASE [EMPRESA2]
GO
USE [CONTROL_GARBETRAEnterprise]

CREATE TABLE mtempresa (
    CODEMPRESA nvarchar(50) NOT NULL PRIMARY KEY,
    NOMBRE nvarchar(100),
    NIT nvarchar(20),
    EMPRESA bit,
    EJECUTAANALISIS bit,
    GENERABACKUP bit,
    RutaDatos nvarchar(250)
)
INSERT INTO mtempresa VALUES (N'EMPRESA1', N'Empresa de Prueba Uno', N'900123456', 1, 1, 1, N'C:\OFIMATICA\OFIMAENTERPRISE\Datos\EMPRESA1\')
INSERT INTO mtempresa VALUES (N'EMPRESA2', N'Empresa de Prueba Dos', N'900654321', 1, 0, 1, N'C:\OFIMATICA\OFIMAENTERPRISE\Datos\EMPRESA2\')

CREATE TABLE CONFIGURACIONGLOBAL (
    NIT nvarchar(20),
    NOMBRE nvarchar(100),
    CIUDAD nvarchar(60),
    CLAVEPRIMARIA nvarchar(50),
    CLAVESECUNDARIA nvarchar(50),
    CODIGOIDENTIFICACION nvarchar(50),
    IDLICENCIA nvarchar(50),
    VERSIONOFIMAINSTALADA nvarchar(20),
    ULTFHCONSULACTUALIZACION datetime,
    RutaVistas nvarchar(250)
)
INSERT INTO CONFIGURACIONGLOBAL VALUES (N'900123456', N'Cliente de Prueba', N'Bogotá', N'CLAVE-PRIMARIA-01',
    N'CLAVE-SECUNDARIA-01', N'ID-0001', N'LIC-0001', N'202601010', '2026-01-01 08:00:00', N'C:\OFIMATICA\OFIMAENTERPRISE\Vistas\')

CREATE TABLE MTPROGRAMA (
    CODPROGRAM nvarchar(20) NOT NULL PRIMARY KEY,
    NOMBRE nvarchar(100),
    RUTAPRG nvarchar(250)
)
INSERT INTO MTPROGRAMA VALUES (N'COMUN', N'Configuración común', N'C:\OFIMATICA\OFIMAENTERPRISE\AtlasCS\Comun\CfgAtlas.Cfg')
INSERT INTO MTPROGRAMA VALUES (N'CONTAB', N'Contabilidad', N'C:\OFIMATICA\OFIMAENTERPRISE\AtlasCS\Contab\Contab.exe')

CREATE TABLE firmasActualizacion (
    rutaBase nvarchar(250),
    Directorio nvarchar(250),
    nombre nvarchar(250),
    tamano int,
    fechaHora datetime,
    firma nvarchar(100)
)

CREATE TABLE mvMaquinaUsuario (
    MAQUINA nvarchar(100),
    USUARIO nvarchar(50),
    CODEMPRESA nvarchar(50),
    FECHA datetime
)
INSERT INTO mvMaquinaUsuario VALUES (N'EQUIPO01', N'SUPERUSR', N'EMPRESA1', '2026-01-01 08:00:00')
INSERT INTO mvMaquinaUsuario VALUES (N'EQUIPO02', N'SUPERUSR', N'EMPRESA2', '2026-01-01 08:30:00')

CREATE TABLE mtmedioelectronico (
    idmedelectronico int NOT NULL PRIMARY KEY,
    NOMBRE nvarchar(100),
    directorioSalida nvarchar(250)
)
INSERT INTO mtmedioelectronico VALUES (1, N'Factura electrónica', N'C:\OFIMATICA\OFIMAENTERPRISE\MediosElectronicos\Factura\')
INSERT INTO mtmedioelectronico VALUES (2, N'Nómina electrónica', N'c:\ofimatica\ofimaenterprise\MediosElectronicos\Nomina\')
GO
USE [EMPRESA1]
CREATE TABLE CONFIGURACION (CODEMPRESA nvarchar(50), NOMBRE nvarchar(100))
INSERT INTO CONFIGURACION VALUES (N'EMPRESA1', N'Empresa de Prueba Uno')
GO
USE [EMPRESA2]
CREATE TABLE CONFIGURACION (CODEMPRESA nvarchar(50), NOMBRE nvarchar(100))
INSERT INTO CONFIGURACION VALUES (N'EMPRESA2', N'Empresa de Prueba Dos')

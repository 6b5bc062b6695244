-- Tables of the BELVOVEX.DB Api (e2p upload/download, e2d upload, upload rights), MariaDB form.
-- Load into the database that ES.DB\Config.xml names, e.g. `mariadb ZalnotixOA < schema.sql`.

-- e2p: zipped measuring programs; each upload of a work-process number adds a version.
CREATE TABLE e2p_file (
    id            INT AUTO_INCREMENT PRIMARY KEY,
    workProcessNo VARCHAR(100) NOT NULL,
    version       INT NOT NULL,
    ManagerNo     VARCHAR(100) NOT NULL,
    machineNo     VARCHAR(100) NOT NULL,
    e2p_file      LONGBLOB NOT NULL,
    upload_time   DATETIME NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- e2d: measured results (the DataSet as XML), one row per product, work process and serial.
CREATE TABLE e2d_data (
    id              INT AUTO_INCREMENT PRIMARY KEY,
    productNo       VARCHAR(100) NOT NULL,
    workProcessNo   VARCHAR(100) NOT NULL,
    serialNo        VARCHAR(100) NOT NULL,
    machineNo       VARCHAR(100) NOT NULL,
    OperateWorkerNo VARCHAR(100) NOT NULL,
    e2d_xml         LONGTEXT NOT NULL,
    upload_time     DATETIME NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- Managers who sign in to upload e2p; upload_power 1 grants the right.
CREATE TABLE manager (
    ManagerNo    VARCHAR(100) PRIMARY KEY,
    password     VARCHAR(100) NOT NULL,
    upload_power INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

-- SQL Server's getdate(), which DataBase.GetDate/GetTime select.
CREATE FUNCTION getdate() RETURNS DATETIME RETURN NOW();

-- Schema and lookup rows of the clean settings database (CleanDB.sdf), a SQLite file here.
CREATE TABLE "connectionTypes" (
  "connectionType" NVARCHAR NOT NULL,
  "connectionTypeDescription" NVARCHAR,
  PRIMARY KEY ("connectionType")
);
CREATE TABLE "dataConnections" (
  "connectionId" INTEGER PRIMARY KEY AUTOINCREMENT,
  "action" NVARCHAR,
  "connectionType" NVARCHAR,
  "userid" NVARCHAR,
  "dateAdded" DATETIME,
  "description" NVARCHAR,
  "fileName" NVARCHAR,
  "doesFirstRowContainTitles" BIT,
  "worksheet" NVARCHAR,
  "delimiter" NVARCHAR,
  "textQualifier" NVARCHAR,
  "sqlServerIntegrated" BIT,
  "sqlServerUserId" NVARCHAR,
  "password" NVARCHAR,
  "server" NVARCHAR,
  "dbname" NVARCHAR,
  "tableViewSql" NVARCHAR,
  "tableName" NVARCHAR,
  "viewName" NVARCHAR,
  "sql" NVARCHAR,
  "tableQualifierLeft" NVARCHAR,
  "tableQualifierRight" NVARCHAR,
  "dsn" NVARCHAR,
  "systemGenerated" BIT,
  "timeout" SMALLINT
);
CREATE TABLE "dataTypes" (
  "dataType" NVARCHAR NOT NULL,
  PRIMARY KEY ("dataType")
);
CREATE TABLE "dbVersion" (
  "version" INTEGER NOT NULL,
  PRIMARY KEY ("version")
);
CREATE TABLE "errorTbl" (
  "loginId" INTEGER NOT NULL,
  "action" NVARCHAR,
  "success" BIT,
  "message" NVARCHAR,
  "message0" NVARCHAR,
  "message1" NVARCHAR,
  "message2" NVARCHAR,
  "message3" NVARCHAR,
  "message4" NVARCHAR,
  "actionDate" DATETIME,
  "ipaddress" NVARCHAR,
  "lineNumber" INT,
  "lineNumber0" INT,
  "lineNumber1" INT,
  "lineNumber2" INT,
  "lineNumber3" INT,
  "lineNumber4" INT,
  "command" NVARCHAR,
  PRIMARY KEY ("loginId")
);
CREATE TABLE "functionTypes" (
  "type" INT NOT NULL,
  "typeDescription" NVARCHAR,
  PRIMARY KEY ("type")
);
CREATE TABLE "paramTypes" (
  "paramType" NVARCHAR NOT NULL,
  "paramTypeDescription" NVARCHAR,
  PRIMARY KEY ("paramType")
);
CREATE TABLE "sqlDtl" (
  "SqlId" INT NOT NULL,
  "SqlDtlId" INT NOT NULL,
  "paramDescr" NVARCHAR,
  "value" NVARCHAR,
  "paramName" NVARCHAR,
  "dataType" NVARCHAR,
  "paramType" NVARCHAR,
  "testValue" NVARCHAR,
  "action1" NVARCHAR,
  "processedFlag" NVARCHAR,
  "sqlDBDataType" NVARCHAR,
  "effectiveDateLogic" NVARCHAR,
  PRIMARY KEY ("SqlId", "SqlDtlId")
);
CREATE TABLE "sqlHdr" (
  "SqlId" INTEGER PRIMARY KEY AUTOINCREMENT,
  "connectionId" INT,
  "functionType" NVARCHAR,
  "sqlCode" NVARCHAR,
  "functionName" NVARCHAR,
  "numberOfParameters" SMALLINT,
  "functionDescr" NVARCHAR,
  "action1" NVARCHAR,
  "type" INT,
  "totalNumberOfParameters" SMALLINT,
  "numberOfConstantParameters" SMALLINT,
  "systemGenerated" BIT,
  "manualOverride" BIT,
  "multipleResultAllowed" BIT,
  "action2" NVARCHAR
);
CREATE TABLE "sqlTableNames" (
  "SqlId" INT NOT NULL,
  "sqlTableName" NVARCHAR,
  "SqlTbaleId" INT NOT NULL,
  PRIMARY KEY ("SqlId", "SqlTbaleId")
);
INSERT INTO "dataTypes" ("dataType") VALUES ('text'), ('numeric'), ('double'), ('date'), ('dateTime');
INSERT INTO "paramTypes" ("paramType", "paramTypeDescription") VALUES
  ('E', 'Entered in Excel'), ('C', 'Constant'), ('N', 'Null'), ('D', 'Date logic');
INSERT INTO "connectionTypes" ("connectionType", "connectionTypeDescription") VALUES
  ('F', 'Flat file'), ('S', 'SQL Server'), ('O', 'ODBC DSN'), ('A', 'Access (ODBC)'), ('E', 'Excel (OLE DB)'), ('X', 'XML');
INSERT INTO "dbVersion" ("version") VALUES (1);

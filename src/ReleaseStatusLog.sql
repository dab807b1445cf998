-- Microsoft Access table that AccessDBHelper reads and writes: one row per server, environment
-- and release that was rolled back.
CREATE TABLE ReleaseStatusLogDetails (
    ID COUNTER PRIMARY KEY,
    ServerID INTEGER NOT NULL,
    ServerName TEXT(255),
    EnvironmentID INTEGER NOT NULL,
    EnvironmentName TEXT(255),
    ReleaseID INTEGER NOT NULL,
    ReleaseName TEXT(255),
    ProjectName TEXT(255),
    Status TEXT(50),
    ActionLogFilePath MEMO,
    IsRequiredToRestoreDatabase TEXT(10),
    DatabaseNamesToRestore MEMO
);

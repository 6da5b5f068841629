-- The updater's and launcher's database data.sqlite (connectionStrings "localdb" of updater.exe.config; ConnHelper
-- appends its password). Inserts list no columns and readers use ordinals, so the column order matters.
CREATE TABLE IF NOT EXISTS apps (      -- appId 1 = the till (gsp_pos.exe), 0 = the launcher
  appId   INTEGER NOT NULL PRIMARY KEY,
  appName TEXT NOT NULL,
  appVer  TEXT NOT NULL,
  appIcon TEXT NOT NULL,
  appPath TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS fileinfo (  -- the md5 of every file of an app, as last scanned
  appId    INTEGER NOT NULL,
  filePath TEXT NOT NULL,
  md5      TEXT NOT NULL,
  PRIMARY KEY (appId, filePath)
);
CREATE TABLE IF NOT EXISTS options (   -- 'isInited', 'clientId'
  optKey   TEXT NOT NULL PRIMARY KEY,
  optValue TEXT NOT NULL
);

-- The tables of SoccerMates.sdf. Names compare without regard to case, as in SQL Server Compact.
CREATE TABLE Players (
    PlayerId INTEGER PRIMARY KEY AUTOINCREMENT,
    PlayerName NVARCHAR(50) COLLATE NOCASE
);
CREATE TABLE Leagues (
    LeagueId INTEGER PRIMARY KEY AUTOINCREMENT,
    LeagueDate DATETIME,
    WinnerId INT
);
CREATE TABLE LeaguePlayers (
    LeagueId INT,
    PlayerId INT
);
CREATE TABLE Games (
    GameId INTEGER PRIMARY KEY AUTOINCREMENT,
    LeagueId INT,
    Winner INT,
    WinnerScore INT,
    Loser INT,
    LoserScore INT,
    GameDate DATETIME DEFAULT (datetime('now', 'localtime'))
);

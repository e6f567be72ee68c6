CREATE TABLE [T_Params] (
  [Id] COUNTER PRIMARY KEY,
  [Version] TEXT(50),
  [UpdateXMLUrl] TEXT(255),
  [RecvDelay] LONG,
  [StatDelay] LONG,
  [SendDelay] LONG,
  [CollectDelay] LONG,
  [Maxpkgsize] LONG,
  [TopNum] LONG,
  [MaxQueue] LONG
);
INSERT INTO [T_Params] ([Version], [UpdateXMLUrl], [RecvDelay], [StatDelay], [SendDelay], [CollectDelay], [Maxpkgsize], [TopNum], [MaxQueue])
VALUES ('1.0.0', '', 30000, 60000, 2000, 60000, 100, 50, 10000);

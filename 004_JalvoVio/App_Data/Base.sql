CREATE TABLE [T_AddressBook] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50) NOT NULL,
  [GroupId] LONG NOT NULL,
  [Surname] TEXT(50),
  [Sex] TEXT(10),
  [Birthday] TEXT(20),
  [Mobile] TEXT(50),
  [Company] TEXT(100),
  [Email] TEXT(100),
  [Memo] TEXT(255),
  [AddTime] DATETIME,
  [IsBirthdayWarn] LONG DEFAULT 0
);
CREATE TABLE [T_AddressGroup] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50) NOT NULL,
  [GroupName] TEXT(50) NOT NULL
);
CREATE TABLE [T_Phrase] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50) NOT NULL,
  [GroupId] LONG NOT NULL,
  [Content] MEMO NOT NULL,
  [AddTime] DATETIME NOT NULL
);
CREATE TABLE [T_PhraseGroup] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50) NOT NULL,
  [GroupName] TEXT(50) NOT NULL
);
CREATE TABLE [T_Template] (
  [Id] COUNTER PRIMARY KEY,
  [GroupId] LONG NOT NULL,
  [Content] MEMO NOT NULL,
  [ColumnStr] MEMO NOT NULL,
  [ProductType] LONG NOT NULL,
  [AddTime] DATETIME NOT NULL
);
CREATE TABLE [T_TemplateGroup] (
  [Id] COUNTER PRIMARY KEY,
  [ProductType] LONG NOT NULL,
  [GroupName] TEXT(50) NOT NULL
);
CREATE TABLE [T_SendRecords] (
  [Id] COUNTER PRIMARY KEY,
  [TaskId] LONG,
  [UserId] TEXT(50),
  [Mobile] TEXT(50),
  [Surname] TEXT(50),
  [OldContent] MEMO,
  [Content] MEMO,
  [AddTime] DATETIME,
  [SendTime] DATETIME,
  [IsTime] LONG,
  [Msgid] TEXT(50),
  [Falg] LONG,
  [SubmitState] LONG,
  [State] TEXT(50),
  [ReportState] LONG,
  [SMSCount] LONG,
  [Speed] TEXT(20),
  [ProductType] LONG
);
CREATE TABLE [T_SendTmp] (
  [Id] COUNTER PRIMARY KEY,
  [TaskId] LONG,
  [UserId] TEXT(50),
  [Mobile] TEXT(50),
  [Surname] TEXT(50),
  [OldContent] MEMO,
  [Content] MEMO,
  [AddTime] DATETIME,
  [SendTime] DATETIME,
  [IsTime] LONG,
  [Msgid] TEXT(50),
  [Falg] LONG,
  [SubmitState] LONG,
  [State] TEXT(50),
  [ReportState] LONG,
  [SMSCount] LONG,
  [Speed] TEXT(20),
  [ProductType] LONG
);
CREATE TABLE [T_Task] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50),
  [MobileCount] LONG,
  [Content] MEMO,
  [OldContent] MEMO,
  [SMSCount] LONG,
  [IsTime] LONG,
  [AddTime] DATETIME,
  [SendTime] DATETIME,
  [Msgid] TEXT(50),
  [ProductType] LONG,
  [TimerType] LONG,
  [Speed] TEXT(20)
);
CREATE TABLE [T_Log] (
  [Id] COUNTER PRIMARY KEY,
  [UserId] TEXT(50),
  [Content] MEMO,
  [AddTime] DATETIME
);

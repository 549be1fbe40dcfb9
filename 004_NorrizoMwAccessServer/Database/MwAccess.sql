-- MwAccess database: schema and seed rows, SQLite dialect (the database behind stubs/SqlClient).
-- Applied once to a fresh file, from the repository root:
--   rm -f MwAccess.db && sqlite3 MwAccess.db < 004_NorrizoMwAccessServer/Database/MwAccess.sql
-- Column types are written as in SQL Server (NVARCHAR, INT, BIT, DATETIME, DECIMAL); Mono.Data.Sqlite reads
-- the values back with those types.

-- One row: the version of each reference-data file the clients cache. Saving a file's tables adds 1.
CREATE TABLE [FileVersion] (
    [TraderActivity] INT NOT NULL DEFAULT 1,
    [TradeSet] INT NOT NULL DEFAULT 1,
    [InterestLegRate] INT NOT NULL DEFAULT 1,
    [Equity] INT NOT NULL DEFAULT 1,
    [LegalEntityAgreement] INT NOT NULL DEFAULT 1,
    [BrokerActivity] INT NOT NULL DEFAULT 1
);

-- The logins allowed to connect, each linked to its brokerage firm.
CREATE TABLE [MwAccessLogin] (
    [Code] NVARCHAR(64) NOT NULL PRIMARY KEY,
    [BrokerageFirmCode] NVARCHAR(64) NOT NULL,
    [IsLogged] BIT NOT NULL DEFAULT 0,
    [ClientVersion] NVARCHAR(64),
    [IpAddress] NVARCHAR(64),
    [LoginTime] DATETIME,
    [LogoutTime] DATETIME,
    [LastPollTime] DATETIME
);

-- Trades and direct deals. LocalId counts per firm, login and CreationDate ('yyyy-MM-dd').
CREATE TABLE [Trade] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CreationDate] NVARCHAR(10) NOT NULL,
    [CreationDateTime] DATETIME NOT NULL DEFAULT (datetime('now')),
    [BrokerageFirmCode] NVARCHAR(64) NOT NULL,
    [BrokerLoginCode] NVARCHAR(64) NOT NULL,
    [LocalId] INT NOT NULL,
    [XmlInfo] NTEXT NOT NULL,
    [XmlRecipients] NTEXT,
    [XmlSwbml] NTEXT,
    [XmlPrivateData] NTEXT,
    [TradeState] NVARCHAR(64),
    [BrokerTradeId] NVARCHAR(64),
    [TradeSetLegId] NVARCHAR(64),
    [MarkitwireTradeId] NVARCHAR(64),
    [UnderlyingDescription] NVARCHAR(256),
    [DealDescription] NVARCHAR(1024),
    [DocumentTypeCode] NVARCHAR(64),
    [DerivativeType] NVARCHAR(64),
    [Size] DECIMAL(28,10),
    [PartyABank] NVARCHAR(64),
    [PartyALegalEntityBIC] NVARCHAR(16),
    [PartyATrader] NVARCHAR(256),
    [PartyAFee] DECIMAL(28,10),
    [PartyAFeeCurrency] NVARCHAR(3),
    [PartyBBank] NVARCHAR(64),
    [PartyBLegalEntityBIC] NVARCHAR(16),
    [PartyBTrader] NVARCHAR(256),
    [PartyBFee] DECIMAL(28,10),
    [PartyBFeeCurrency] NVARCHAR(3),
    [TradeDirection] NVARCHAR(256),
    [SubmitErrorMessage] NTEXT,
    [AcceptedByPartyA] BIT NOT NULL DEFAULT 0,
    [AcceptedByPartyB] BIT NOT NULL DEFAULT 0,
    [IsEnabled] BIT NOT NULL DEFAULT 1,
    [IsTerminated] BIT NOT NULL DEFAULT 0
);
CREATE INDEX [IX_Trade_Login] ON [Trade] ([BrokerageFirmCode], [BrokerLoginCode], [CreationDate], [LocalId]);

-- Trade sets. LocalId is the client's letter id ("A", "B", ...).
CREATE TABLE [TradeSet] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CreationDate] NVARCHAR(10) NOT NULL,
    [CreationDateTime] DATETIME NOT NULL DEFAULT (datetime('now')),
    [BrokerageFirmCode] NVARCHAR(64) NOT NULL,
    [BrokerLoginCode] NVARCHAR(64) NOT NULL,
    [LocalId] NVARCHAR(16) NOT NULL,
    [BrokerTradeId] NVARCHAR(64),
    [XmlInfo] NTEXT NOT NULL,
    [XmlTradeSetEqDataSet] NTEXT,
    [IsEnabled] BIT NOT NULL DEFAULT 1,
    [IsTerminated] BIT NOT NULL DEFAULT 0
);
CREATE INDEX [IX_TradeSet_Login] ON [TradeSet] ([BrokerageFirmCode], [BrokerLoginCode], [LocalId]);

-- The tables of the typed DataSets (Norrizo.MwAccess.DataSetFactory), every column of each typed table;
-- "Index" and "Contains" are stored as Index_ and Contains_. ProductType holds MarkitwireName, which
-- TraderActivity_EQ reads as its Name.

-- Broker (BrokerActivity)
CREATE TABLE [Broker] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [BIC] NVARCHAR(256),
    [IsActive] BIT,
    [BrokerageFirmCode] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- BrokerageFirm (BrokerActivity)
CREATE TABLE [BrokerageFirm] (
    [Code] NVARCHAR(256) NOT NULL,
    [Bic] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- FavoriteRecipient (BrokerActivity)
CREATE TABLE [FavoriteRecipient] (
    [BrokerageFirmCode] NVARCHAR(256) NOT NULL,
    [TraderName] NVARCHAR(256) NOT NULL,
    [BankCode] NVARCHAR(256),
    [LegalEntityBIC] NVARCHAR(256),
    [RecipientName] NVARCHAR(256),
    [LastTimeUsed] DATETIME,
    PRIMARY KEY ([BrokerageFirmCode], [TraderName])
);

-- MwAccessLogin_Bank (BrokerTraderLink)
CREATE TABLE [MwAccessLogin_Bank] (
    [MwAccessLoginCode] NVARCHAR(256) NOT NULL,
    [BankCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([MwAccessLoginCode], [BankCode])
);

-- MwAccessLogin_Recipient (BrokerTraderLink)
CREATE TABLE [MwAccessLogin_Recipient] (
    [MwAccessLoginCode] NVARCHAR(256) NOT NULL,
    [RecipientBankCode] NVARCHAR(256) NOT NULL,
    [RecipientName] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([MwAccessLoginCode], [RecipientBankCode], [RecipientName])
);

-- MwAccessLogin_Bank_LegalEntity (BrokerTraderLink)
CREATE TABLE [MwAccessLogin_Bank_LegalEntity] (
    [MwAccessLoginCode] NVARCHAR(256) NOT NULL,
    [BankCode] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([MwAccessLoginCode], [BankCode], [LegalEntityBIC])
);

-- Area (Equity, InterestLegRate)
CREATE TABLE [Area] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [DayCountFractionSetCode] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Currency (Equity)
CREATE TABLE [Currency] (
    [Code] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([Code])
);

-- BusinessCenter (Equity)
CREATE TABLE [BusinessCenter] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Exchange (Equity)
CREATE TABLE [Exchange] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [AreaCode] NVARCHAR(256),
    [CurrencyCode] NVARCHAR(256),
    [BusinessCenterCode] NVARCHAR(256),
    [CashSettlementDelay] INT,
    [ExpiryDirectionIfHoliday] NVARCHAR(256),
    [ShareOptionExpiryDayInMonthCode] NVARCHAR(256),
    [IndexOptionExpiryDayInMonthCode] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Holiday (Equity)
CREATE TABLE [Holiday] (
    [ExchangeCode] NVARCHAR(256) NOT NULL,
    [Date] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([ExchangeCode], [Date])
);

-- Underlying (Equity)
CREATE TABLE [Underlying] (
    [ReutersCode] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [Isin] NVARCHAR(256),
    [ExchangeCode] NVARCHAR(256),
    PRIMARY KEY ([ReutersCode])
);

-- Index_ (Equity)
CREATE TABLE [Index_] (
    [ReutersCode] NVARCHAR(256) NOT NULL,
    [FuturePointValue] DECIMAL(28,10),
    PRIMARY KEY ([ReutersCode])
);

-- IndexFuture (Equity)
CREATE TABLE [IndexFuture] (
    [ReutersCode] NVARCHAR(256) NOT NULL,
    [ExpiryDate] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([ReutersCode], [ExpiryDate])
);

-- Share (Equity)
CREATE TABLE [Share] (
    [ReutersCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([ReutersCode])
);

-- DayCountFractionSet (InterestLegRate)
CREATE TABLE [DayCountFractionSet] (
    [Code] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([Code])
);

-- DayCountFractionSet_DayCountFraction (InterestLegRate)
CREATE TABLE [DayCountFractionSet_DayCountFraction] (
    [DayCountFractionSetCode] NVARCHAR(256) NOT NULL,
    [DayCountFractionCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([DayCountFractionSetCode], [DayCountFractionCode])
);

-- FloatingRateIndexSet (InterestLegRate)
CREATE TABLE [FloatingRateIndexSet] (
    [Code] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([Code])
);

-- FloatingRateIndex (InterestLegRate)
CREATE TABLE [FloatingRateIndex] (
    [Code] NVARCHAR(256) NOT NULL,
    [DayCountFractionCode] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- FloatingRateIndexSet_FloatingRateIndex (InterestLegRate)
CREATE TABLE [FloatingRateIndexSet_FloatingRateIndex] (
    [FloatingRateIndexSetCode] NVARCHAR(256) NOT NULL,
    [FloatingRateIndexCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([FloatingRateIndexSetCode], [FloatingRateIndexCode])
);

-- Area_Currency (InterestLegRate)
CREATE TABLE [Area_Currency] (
    [AreaCode] NVARCHAR(256) NOT NULL,
    [CurrencyCode] NVARCHAR(256) NOT NULL,
    [FloatingRateIndexSetCode] NVARCHAR(256),
    PRIMARY KEY ([AreaCode], [CurrencyCode])
);

-- LegalEntity (LegalEntityAgreement, TraderActivity_EQ)
CREATE TABLE [LegalEntity] (
    [BIC] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [NoDeletingUntil] DATETIME,
    PRIMARY KEY ([BIC])
);

-- ProductType (LegalEntityAgreement, TraderActivity_EQ: its Name is read from MarkitwireName)
CREATE TABLE [ProductType] (
    [MarkitwireName] NVARCHAR(256) NOT NULL,
    [Code] NVARCHAR(256),
    [DerivativeCode] NVARCHAR(256),
    [UnderlyingTypeCode] NVARCHAR(256),
    [MasterAgreementSelectingModeCode] NVARCHAR(256),
    PRIMARY KEY ([MarkitwireName])
);

-- Derivative (LegalEntityAgreement)
CREATE TABLE [Derivative] (
    [Code] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([Code])
);

-- Derivative_Area (LegalEntityAgreement)
CREATE TABLE [Derivative_Area] (
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [AreaCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([DerivativeCode], [AreaCode])
);

-- MasterAgreement (LegalEntityAgreement)
CREATE TABLE [MasterAgreement] (
    [MasterAgreementCode] NVARCHAR(256) NOT NULL,
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [Version] NVARCHAR(256),
    PRIMARY KEY ([MasterAgreementCode], [DerivativeCode])
);

-- MasterAgreement_Derivative_Area (LegalEntityAgreement)
CREATE TABLE [MasterAgreement_Derivative_Area] (
    [MasterAgreementCode] NVARCHAR(256) NOT NULL,
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [AreaCode] NVARCHAR(256) NOT NULL,
    [MasterAgreementVersion] NVARCHAR(256),
    PRIMARY KEY ([MasterAgreementCode], [DerivativeCode], [AreaCode])
);

-- DocumentType (LegalEntityAgreement)
CREATE TABLE [DocumentType] (
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [UnderlyingTypeCode] NVARCHAR(256) NOT NULL,
    [AreaCode] NVARCHAR(256) NOT NULL,
    [MasterAgreementVersion] NVARCHAR(256) NOT NULL,
    [Code] NVARCHAR(256),
    [AnnexType] NVARCHAR(256),
    PRIMARY KEY ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion])
);

-- SignedAgreement (LegalEntityAgreement)
CREATE TABLE [SignedAgreement] (
    [LegalEntityBIC__A] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC__B] NVARCHAR(256) NOT NULL,
    [MasterAgreementCode] NVARCHAR(256) NOT NULL,
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [MasterAgreementVersion] NVARCHAR(256),
    [AgreementDate] NVARCHAR(256),
    PRIMARY KEY ([LegalEntityBIC__A], [LegalEntityBIC__B], [MasterAgreementCode], [DerivativeCode])
);

-- LEA_LEB_Derivative_Area (LegalEntityAgreement)
CREATE TABLE [LEA_LEB_Derivative_Area] (
    [LegalEntityBIC__A] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC__B] NVARCHAR(256) NOT NULL,
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [AreaCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([LegalEntityBIC__A], [LegalEntityBIC__B], [DerivativeCode], [AreaCode])
);

-- SignedAgreement_Area (LegalEntityAgreement)
CREATE TABLE [SignedAgreement_Area] (
    [LegalEntityBIC__A] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC__B] NVARCHAR(256) NOT NULL,
    [MasterAgreementCode] NVARCHAR(256) NOT NULL,
    [DerivativeCode] NVARCHAR(256) NOT NULL,
    [MasterAgreementVersion] NVARCHAR(256),
    [AreaCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([LegalEntityBIC__A], [LegalEntityBIC__B], [MasterAgreementCode], [DerivativeCode], [AreaCode])
);

-- DerivativeClass (TradeSet_EQ)
CREATE TABLE [DerivativeClass] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Filter (TradeSet_EQ)
CREATE TABLE [Filter] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Contains_ (TradeSet_EQ)
CREATE TABLE [Contains_] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- PercentInput (TradeSet_EQ)
CREATE TABLE [PercentInput] (
    [Code] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([Code])
);

-- DerivativeType (TradeSet_EQ)
CREATE TABLE [DerivativeType] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    [DerivativeClassCode] NVARCHAR(256),
    [FilterCode] NVARCHAR(256),
    [ContainsCode] NVARCHAR(256),
    [PercentInputCode] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- DerivativeTypeLeg (TradeSet_EQ)
CREATE TABLE [DerivativeTypeLeg] (
    [DerivativeTypeCode] NVARCHAR(256) NOT NULL,
    [Id] INT NOT NULL,
    PRIMARY KEY ([DerivativeTypeCode], [Id])
);

-- DerivativeTypeLegItem (TradeSet_EQ)
CREATE TABLE [DerivativeTypeLegItem] (
    [DerivativeTypeCode] NVARCHAR(256) NOT NULL,
    [DerivativeTypeLegId] INT NOT NULL,
    [Id] INT NOT NULL,
    [DerivativeTypeLegItemTypeCode] NVARCHAR(256),
    [DefaultValue] NVARCHAR(256),
    PRIMARY KEY ([DerivativeTypeCode], [DerivativeTypeLegId], [Id])
);

-- Bank (TraderActivity_EQ)
CREATE TABLE [Bank] (
    [Code] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256),
    PRIMARY KEY ([Code])
);

-- Recipient (TraderActivity_EQ)
CREATE TABLE [Recipient] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256) NOT NULL,
    [RecipientTypeCode] NVARCHAR(256),
    [NoDeletingUntil] DATETIME,
    PRIMARY KEY ([BankCode], [Name])
);

-- Bank_LegalEntity (TraderActivity_EQ)
CREATE TABLE [Bank_LegalEntity] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC] NVARCHAR(256) NOT NULL,
    [NoDeletingUntil] DATETIME,
    PRIMARY KEY ([BankCode], [LegalEntityBIC])
);

-- Trader (TraderActivity_EQ)
CREATE TABLE [Trader] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [Name] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([BankCode], [Name])
);

-- Trader_LegalEntity (TraderActivity_EQ)
CREATE TABLE [Trader_LegalEntity] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [TraderName] NVARCHAR(256) NOT NULL,
    [LegalEntityBIC] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([BankCode], [TraderName], [LegalEntityBIC])
);

-- Recipient_ProductType (TraderActivity_EQ)
CREATE TABLE [Recipient_ProductType] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [RecipientName] NVARCHAR(256) NOT NULL,
    [ProductTypeCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([BankCode], [RecipientName], [ProductTypeCode])
);

-- Trader_Recipient_ProductType (TraderActivity_EQ)
CREATE TABLE [Trader_Recipient_ProductType] (
    [BankCode] NVARCHAR(256) NOT NULL,
    [TraderName] NVARCHAR(256) NOT NULL,
    [RecipientName] NVARCHAR(256) NOT NULL,
    [ProductTypeCode] NVARCHAR(256) NOT NULL,
    PRIMARY KEY ([BankCode], [TraderName], [RecipientName], [ProductTypeCode])
);


-- Seed rows ---------------------------------------------------------------------------------------------------

INSERT INTO [FileVersion] ([TraderActivity], [TradeSet], [InterestLegRate], [Equity], [LegalEntityAgreement], [BrokerActivity])
VALUES (1, 1, 1, 1, 1, 1);

-- The brokerage firm, its legal entity and its login (the helper program's stand-in accepts broker1 / broker1pwd).
INSERT INTO [BrokerageFirm] ([Code], [Bic]) VALUES ('NORRIZOBRK', 'NORRBRK1XXX');
INSERT INTO [MwAccessLogin] ([Code], [BrokerageFirmCode]) VALUES ('broker1', 'NORRIZOBRK');
INSERT INTO [Broker] ([Code], [Name], [BIC], [IsActive], [BrokerageFirmCode]) VALUES ('broker1', 'Broker One', 'NORRBRK1XXX', 1, 'NORRIZOBRK');
INSERT INTO [LegalEntity] ([BIC], [Name]) VALUES ('NORRBRK1XXX', 'Norrizo Brokerage');

-- Counterparties: two banks, their legal entities, recipients and traders.
INSERT INTO [Bank] ([Code], [Name]) VALUES ('BANKONE', 'Bank One');
INSERT INTO [Bank] ([Code], [Name]) VALUES ('BANKTWO', 'Bank Two');
INSERT INTO [LegalEntity] ([BIC], [Name]) VALUES ('BKONFRPPXXX', 'Bank One Paris');
INSERT INTO [LegalEntity] ([BIC], [Name]) VALUES ('BKTWGB2LXXX', 'Bank Two London');
INSERT INTO [Bank_LegalEntity] ([BankCode], [LegalEntityBIC]) VALUES ('BANKONE', 'BKONFRPPXXX');
INSERT INTO [Bank_LegalEntity] ([BankCode], [LegalEntityBIC]) VALUES ('BANKTWO', 'BKTWGB2LXXX');
INSERT INTO [Recipient] ([BankCode], [Name], [RecipientTypeCode]) VALUES ('BANKONE', 'EQD Desk', 'G');
INSERT INTO [Recipient] ([BankCode], [Name], [RecipientTypeCode]) VALUES ('BANKTWO', 'Equity Options', 'G');
INSERT INTO [Trader] ([BankCode], [Name]) VALUES ('BANKONE', 'Alice Martin');
INSERT INTO [Trader] ([BankCode], [Name]) VALUES ('BANKTWO', 'Bob Smith');
INSERT INTO [Trader_LegalEntity] ([BankCode], [TraderName], [LegalEntityBIC]) VALUES ('BANKONE', 'Alice Martin', 'BKONFRPPXXX');
INSERT INTO [Trader_LegalEntity] ([BankCode], [TraderName], [LegalEntityBIC]) VALUES ('BANKTWO', 'Bob Smith', 'BKTWGB2LXXX');
-- The banks' logins, each under its bank's code (the helper program's stand-in accepts bankone1 / bankone1pwd and
-- banktwo1 / banktwo1pwd).
INSERT INTO [MwAccessLogin] ([Code], [BrokerageFirmCode]) VALUES ('bankone1', 'BANKONE');
INSERT INTO [MwAccessLogin] ([Code], [BrokerageFirmCode]) VALUES ('banktwo1', 'BANKTWO');
-- The banks, recipients and legal entities broker1 deals with (a client newer than 6.5 sees only these).
INSERT INTO [MwAccessLogin_Bank] ([MwAccessLoginCode], [BankCode]) VALUES ('broker1', 'BANKONE');
INSERT INTO [MwAccessLogin_Bank] ([MwAccessLoginCode], [BankCode]) VALUES ('broker1', 'BANKTWO');
INSERT INTO [MwAccessLogin_Recipient] ([MwAccessLoginCode], [RecipientBankCode], [RecipientName]) VALUES ('broker1', 'BANKONE', 'EQD Desk');
INSERT INTO [MwAccessLogin_Recipient] ([MwAccessLoginCode], [RecipientBankCode], [RecipientName]) VALUES ('broker1', 'BANKTWO', 'Equity Options');
INSERT INTO [MwAccessLogin_Bank_LegalEntity] ([MwAccessLoginCode], [BankCode], [LegalEntityBIC]) VALUES ('broker1', 'BANKONE', 'BKONFRPPXXX');
INSERT INTO [MwAccessLogin_Bank_LegalEntity] ([MwAccessLoginCode], [BankCode], [LegalEntityBIC]) VALUES ('broker1', 'BANKTWO', 'BKTWGB2LXXX');

-- Products: each equity product type with its derivative.
INSERT INTO [Derivative] ([Code]) VALUES ('EOP');
INSERT INTO [Derivative] ([Code]) VALUES ('ESW');
INSERT INTO [Derivative] ([Code]) VALUES ('EVO');
INSERT INTO [Derivative] ([Code]) VALUES ('EDS');
INSERT INTO [Derivative] ([Code]) VALUES ('EVS');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('EIOP', 'Equity Index Option', 'EOP', 'IN', 'EQ_OP_IN');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('ESOP', 'Equity Share Option', 'EOP', 'SH', 'EQ_OP_SH');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('EISW', 'Equity Index Swap', 'ESW', 'IN', 'EQ_SW_IN');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('ESSW', 'Equity Share Swap', 'ESW', 'SH', 'EQ_SW_SH');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('EIVO', 'Equity Index Volatility Swap', 'EVO', 'IN', 'EQ_VO_IN');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('ESVO', 'Equity Share Volatility Swap', 'EVO', 'SH', 'EQ_VO_SH');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('EIDS', 'Index Dividend Swap', 'EDS', 'IN', 'EQ_DS_IN');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('ESDS', 'Share Dividend Swap', 'EDS', 'SH', 'EQ_DS_SH');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('EIVS', 'Index Variance Swap', 'EVS', 'IN', 'EQ_VS_IN');
INSERT INTO [ProductType] ([Code], [MarkitwireName], [DerivativeCode], [UnderlyingTypeCode], [MasterAgreementSelectingModeCode]) VALUES ('ESVS', 'Share Variance Swap', 'EVS', 'SH', 'EQ_VS_SH');
INSERT INTO [Recipient_ProductType] ([BankCode], [RecipientName], [ProductTypeCode]) VALUES ('BANKONE', 'EQD Desk', 'EIOP');
INSERT INTO [Trader_Recipient_ProductType] ([BankCode], [TraderName], [RecipientName], [ProductTypeCode]) VALUES ('BANKONE', 'Alice Martin', 'EQD Desk', 'EIOP');

-- Areas, currencies, business centres (with the "____" one), exchanges and underlyings.
INSERT INTO [DayCountFractionSet] ([Code]) VALUES ('DCF_EU');
INSERT INTO [DayCountFractionSet] ([Code]) VALUES ('DCF_AM');
INSERT INTO [DayCountFractionSet_DayCountFraction] ([DayCountFractionSetCode], [DayCountFractionCode]) VALUES ('DCF_EU', 'ACT/360');
INSERT INTO [DayCountFractionSet_DayCountFraction] ([DayCountFractionSetCode], [DayCountFractionCode]) VALUES ('DCF_AM', 'ACT/360');
INSERT INTO [DayCountFractionSet_DayCountFraction] ([DayCountFractionSetCode], [DayCountFractionCode]) VALUES ('DCF_AM', 'ACT/365.FIXED');
INSERT INTO [Area] ([Code], [Name], [DayCountFractionSetCode]) VALUES ('EU', 'EU', 'DCF_EU');
INSERT INTO [Area] ([Code], [Name], [DayCountFractionSetCode]) VALUES ('AM', 'AM', 'DCF_AM');
INSERT INTO [Currency] ([Code]) VALUES ('EUR');
INSERT INTO [Currency] ([Code]) VALUES ('USD');
INSERT INTO [FloatingRateIndexSet] ([Code]) VALUES ('FRI_EUR');
INSERT INTO [FloatingRateIndexSet] ([Code]) VALUES ('FRI_USD');
INSERT INTO [FloatingRateIndex] ([Code], [DayCountFractionCode]) VALUES ('EUR-EURIBOR-Reuters', 'ACT/360');
INSERT INTO [FloatingRateIndex] ([Code], [DayCountFractionCode]) VALUES ('USD-SOFR-COMPOUND', 'ACT/360');
INSERT INTO [FloatingRateIndexSet_FloatingRateIndex] ([FloatingRateIndexSetCode], [FloatingRateIndexCode]) VALUES ('FRI_EUR', 'EUR-EURIBOR-Reuters');
INSERT INTO [FloatingRateIndexSet_FloatingRateIndex] ([FloatingRateIndexSetCode], [FloatingRateIndexCode]) VALUES ('FRI_USD', 'USD-SOFR-COMPOUND');
INSERT INTO [Area_Currency] ([AreaCode], [CurrencyCode], [FloatingRateIndexSetCode]) VALUES ('EU', 'EUR', 'FRI_EUR');
INSERT INTO [Area_Currency] ([AreaCode], [CurrencyCode], [FloatingRateIndexSetCode]) VALUES ('AM', 'USD', 'FRI_USD');
INSERT INTO [BusinessCenter] ([Code], [Name]) VALUES ('____', '____');
INSERT INTO [BusinessCenter] ([Code], [Name]) VALUES ('EUTA', 'TARGET');
INSERT INTO [BusinessCenter] ([Code], [Name]) VALUES ('USNY', 'New York');
INSERT INTO [Exchange] ([Code], [Name], [AreaCode], [CurrencyCode], [BusinessCenterCode], [CashSettlementDelay], [ExpiryDirectionIfHoliday], [ShareOptionExpiryDayInMonthCode], [IndexOptionExpiryDayInMonthCode])
VALUES ('XEUR', 'Eurex', 'EU', 'EUR', 'EUTA', 2, 'Preceding', '3FRI', '3FRI');
INSERT INTO [Exchange] ([Code], [Name], [AreaCode], [CurrencyCode], [BusinessCenterCode], [CashSettlementDelay], [ExpiryDirectionIfHoliday], [ShareOptionExpiryDayInMonthCode], [IndexOptionExpiryDayInMonthCode])
VALUES ('XCBO', 'CBOE', 'AM', 'USD', 'USNY', 1, 'Preceding', '3FRI', '3FRI');
INSERT INTO [Holiday] ([ExchangeCode], [Date]) VALUES ('XEUR', '2026-12-25');
INSERT INTO [Holiday] ([ExchangeCode], [Date]) VALUES ('XCBO', '2026-12-25');
INSERT INTO [Underlying] ([ReutersCode], [Name], [Isin], [ExchangeCode]) VALUES ('.STOXX50E', 'Euro Stoxx 50', NULL, 'XEUR');
INSERT INTO [Underlying] ([ReutersCode], [Name], [Isin], [ExchangeCode]) VALUES ('.SPX', 'S&P 500', NULL, 'XCBO');
INSERT INTO [Underlying] ([ReutersCode], [Name], [Isin], [ExchangeCode]) VALUES ('SAPG.DE', 'SAP', 'DE0007164600', 'XEUR');
INSERT INTO [Index_] ([ReutersCode], [FuturePointValue]) VALUES ('.STOXX50E', 10);
INSERT INTO [Index_] ([ReutersCode], [FuturePointValue]) VALUES ('.SPX', 50);
INSERT INTO [IndexFuture] ([ReutersCode], [ExpiryDate]) VALUES ('.STOXX50E', '2027-03-19');
INSERT INTO [Share] ([ReutersCode]) VALUES ('SAPG.DE');

-- Master agreements per derivative and area, and the document types they give.
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('EOP', 'EU');
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('EOP', 'AM');
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('ESW', 'EU');
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('EVS', 'EU');
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('EVO', 'EU');
INSERT INTO [Derivative_Area] ([DerivativeCode], [AreaCode]) VALUES ('EDS', 'EU');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('ISDA2007EuropeanInterdealer', 'EOP', '2007');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('ISDA2004AmericasInterdealer', 'EOP', '2004');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('ISDA2007EquityEuropean', 'ESW', '2007');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('ISDA2007VarianceSwapEuropean', 'EVS', '2007');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('VolatilitySwapEuropean', 'EVO', 'NONE');
INSERT INTO [MasterAgreement] ([MasterAgreementCode], [DerivativeCode], [Version]) VALUES ('ISDA2006DividendSwapEuropean', 'EDS', '2006');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('ISDA2007EuropeanInterdealer', 'EOP', 'EU', '2007');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('ISDA2004AmericasInterdealer', 'EOP', 'AM', '2004');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('ISDA2007EquityEuropean', 'ESW', 'EU', '2007');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('ISDA2007VarianceSwapEuropean', 'EVS', 'EU', '2007');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('VolatilitySwapEuropean', 'EVO', 'EU', 'NONE');
INSERT INTO [MasterAgreement_Derivative_Area] ([MasterAgreementCode], [DerivativeCode], [AreaCode], [MasterAgreementVersion]) VALUES ('ISDA2006DividendSwapEuropean', 'EDS', 'EU', '2006');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EOP', 'IN', 'EU', '2007', 'EQ_OP_IN_EU_2007');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EOP', 'SH', 'EU', '2007', 'EQ_OP_SH_EU_2007');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EOP', 'IN', 'AM', '2004', 'EQ_OP_IN_AM_2004');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('ESW', 'SH', 'EU', '2007', 'EQ_SW_SH_EU_2007');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('ESW', 'IN', 'EU', '2007', 'EQ_SW_IN_EU_2007');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EVS', 'IN', 'EU', '2007', 'EQ_VS_IN_EU_2007');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EVO', 'IN', 'EU', 'NONE', 'EQ_VO_IN_EU_NONE');
INSERT INTO [DocumentType] ([DerivativeCode], [UnderlyingTypeCode], [AreaCode], [MasterAgreementVersion], [Code]) VALUES ('EDS', 'IN', 'EU', '2006', 'EQ_DS_IN_EU_2006');
INSERT INTO [SignedAgreement] ([LegalEntityBIC__A], [LegalEntityBIC__B], [MasterAgreementCode], [DerivativeCode], [MasterAgreementVersion], [AgreementDate])
VALUES ('BKONFRPPXXX', 'BKTWGB2LXXX', 'ISDA2007EuropeanInterdealer', 'EOP', '2007', '2015-06-01');
INSERT INTO [LEA_LEB_Derivative_Area] ([LegalEntityBIC__A], [LegalEntityBIC__B], [DerivativeCode], [AreaCode]) VALUES ('BKONFRPPXXX', 'BKTWGB2LXXX', 'EOP', 'EU');
INSERT INTO [SignedAgreement_Area] ([LegalEntityBIC__A], [LegalEntityBIC__B], [MasterAgreementCode], [DerivativeCode], [MasterAgreementVersion], [AreaCode])
VALUES ('BKONFRPPXXX', 'BKTWGB2LXXX', 'ISDA2007EuropeanInterdealer', 'EOP', '2007', 'EU');

-- Trade set shapes.
INSERT INTO [DerivativeClass] ([Code], [Name]) VALUES ('OP', 'American Options');
INSERT INTO [DerivativeClass] ([Code], [Name]) VALUES ('SW', 'Swap');
INSERT INTO [Filter] ([Code], [Name]) VALUES ('ALL', 'Strategy');
INSERT INTO [Contains_] ([Code], [Name]) VALUES ('OP', 'Only Calls');
INSERT INTO [PercentInput] ([Code]) VALUES ('NONE');
INSERT INTO [PercentInput] ([Code]) VALUES ('STRIKE');
INSERT INTO [DerivativeType] ([Code], [Name], [DerivativeClassCode], [FilterCode], [ContainsCode], [PercentInputCode]) VALUES ('CALL', 'Call', 'OP', 'ALL', 'OP', 'STRIKE');
INSERT INTO [DerivativeType] ([Code], [Name], [DerivativeClassCode], [FilterCode], [ContainsCode], [PercentInputCode]) VALUES ('ACR', 'Call ratio', 'OP', 'ALL', 'OP', 'STRIKE');
INSERT INTO [DerivativeTypeLeg] ([DerivativeTypeCode], [Id]) VALUES ('CALL', 1);
INSERT INTO [DerivativeTypeLeg] ([DerivativeTypeCode], [Id]) VALUES ('ACR', 1);
INSERT INTO [DerivativeTypeLeg] ([DerivativeTypeCode], [Id]) VALUES ('ACR', 2);
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('CALL', 1, 1, 'Multiplier', '1');
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('CALL', 1, 2, 'DerivativeType', 'AC');
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('ACR', 1, 1, 'Multiplier', '1');
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('ACR', 1, 2, 'DerivativeType', 'AC');
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('ACR', 2, 1, 'Multiplier', '-2');
INSERT INTO [DerivativeTypeLegItem] ([DerivativeTypeCode], [DerivativeTypeLegId], [Id], [DerivativeTypeLegItemTypeCode], [DefaultValue]) VALUES ('ACR', 2, 2, 'DerivativeType', 'AC');

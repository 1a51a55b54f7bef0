-- Sample database for the SQL Server stand-in (not real SQL Server): loaded at its start.
CREATE DATABASE Shop
GO
USE Shop
GO
CREATE TABLE [dbo].[Customers] (
    [id] INT IDENTITY(1,1) NOT NULL,
    [name] NVARCHAR(100) NOT NULL,
    [email] VARCHAR(120) NULL,
    [active] BIT NOT NULL DEFAULT 1,
    [level] TINYINT NULL,
    [joined] DATETIME NULL,
    CONSTRAINT [PK_Customers] PRIMARY KEY CLUSTERED ([id] ASC),
    CONSTRAINT [UQ_Customers_email] UNIQUE NONCLUSTERED ([email])
)
GO
CREATE TABLE [dbo].[Orders] (
    [id] INT IDENTITY(1,1) NOT NULL,
    [customer_id] INT NOT NULL,
    [amount] DECIMAL(10,2) NOT NULL,
    [fee] MONEY NULL,
    [rate] FLOAT NULL,
    [quantity] SMALLINT NULL,
    [total_units] BIGINT NULL,
    [ordered_at] DATETIME2 NULL,
    [ship_date] DATE NULL,
    [tracking] UNIQUEIDENTIFIER NULL,
    [note] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_Orders] PRIMARY KEY CLUSTERED ([id]),
    CONSTRAINT [FK_Orders_Customers] FOREIGN KEY ([customer_id]) REFERENCES [dbo].[Customers] ([id])
)
GO
CREATE NONCLUSTERED INDEX [IX_Orders_ordered_at] ON [dbo].[Orders] ([ordered_at])
GO
CREATE TABLE [dbo].[Products] (
    [sku] CHAR(8) NOT NULL PRIMARY KEY,
    [title] NVARCHAR(300) NOT NULL,
    [summary] VARCHAR(1000) NULL,
    [label] NCHAR(10) NULL,
    [details] TEXT NULL,
    [details_n] NTEXT NULL,
    [weight] REAL NULL,
    [ratio] NUMERIC(8,3) NULL,
    [small_fee] SMALLMONEY NULL,
    [checksum] BINARY(4) NULL,
    [thumbnail] VARBINARY(MAX) NULL,
    [photo] IMAGE NULL,
    [updated] SMALLDATETIME NULL
)
GO
INSERT INTO [dbo].[Customers] ([name], [email], [active], [level], [joined]) VALUES
    (N'Ann Lee', 'ann@example.com', 1, 3, '2024-01-15 12:00:00'),
    (N'Bo Chen', 'bo@example.com', 0, 1, '2024-02-01 00:00:00'),
    (N'Cleo O''Neil', NULL, 1, NULL, '2024-03-09 08:30:15'),
    (N'Dana Ruiz', 'dana@example.com', 1, 2, NULL)
GO
INSERT INTO [dbo].[Orders] ([customer_id], [amount], [fee], [rate], [quantity], [total_units], [ordered_at], [ship_date], [tracking], [note]) VALUES
    (1, 12.50, 1.2500, 0.5, 1, 10, '2024-04-01 12:00:00', '2024-04-03', '6F9619FF-8B86-D011-B42D-00C04FC964FF', N'first order'),
    (1, 99.99, 0.0000, 1.25, 3, 3000000000, '2024-04-02 00:00:00', '2024-04-04', NULL, N'second'),
    (2, 5.00, NULL, NULL, 2, 20, '2024-04-03 17:45:00', NULL, NULL, NULL),
    (3, 42.00, 2.0000, 2.5, 4, 40, '2024-04-04 09:00:00', '2024-04-06', NULL, N'back\slash'),
    (4, 7.10, 0.5000, 0.1, 5, 50, '2024-04-05 10:00:00', '2024-04-07', NULL, N'five'),
    (2, 18.00, 1.0000, 0.2, 6, 60, '2024-04-06 11:00:00', '2024-04-08', NULL, N'six'),
    (3, 23.40, 1.0000, 0.3, 7, 70, '2024-04-07 12:30:00', '2024-04-09', NULL, N'seven'),
    (4, 64.00, 3.0000, 0.4, 8, 80, '2024-04-08 13:00:00', '2024-04-10', NULL, N'eight'),
    (1, 3.30, 0.1000, 0.5, 9, 90, '2024-04-09 14:00:00', '2024-04-11', NULL, N'nine'),
    (2, 10.00, 0.2000, 0.6, 10, 100, '2024-04-10 15:00:00', '2024-04-12', NULL, N'ten'),
    (3, 11.00, 0.3000, 0.7, 11, 110, '2024-04-11 16:00:00', '2024-04-13', NULL, N'eleven'),
    (4, 12.00, 0.4000, 0.8, 12, 120, '2024-04-12 17:00:00', '2024-04-14', NULL, N'twelve')
GO
INSERT INTO [dbo].[Products] VALUES
    ('A0000001', N'Desk lamp', 'A lamp for the desk', N'lamp', 'Plain text details', N'Unicode details', 1.5, 0.125, 2.50, 0x01020304, 0xCAFEBABE00FF, 0x89504E47, '2024-05-01 09:15:00'),
    ('A0000002', N'Chair', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)
GO
CREATE VIEW [dbo].[CustomerOrders] AS
SELECT c.[name], o.[amount], o.[ordered_at]
FROM [dbo].[Customers] c JOIN [dbo].[Orders] o ON o.[customer_id] = c.[id]
GO
CREATE PROCEDURE [dbo].[count_all]
AS
BEGIN
    EXEC customer_total 0
END
GO
CREATE PROCEDURE [dbo].[customer_total] (@min_id INT)
AS
BEGIN
    SELECT COUNT(*) FROM customers WHERE id >= @min_id;
END
GO
CREATE PROCEDURE [dbo].[name_sizes] (@min_chars INT)
AS
BEGIN
    SELECT name, LEN(name) FROM customers WHERE LEN(name) >= @min_chars;
END
GO

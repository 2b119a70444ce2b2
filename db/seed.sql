INSERT INTO [AspNetUsers] ([Id], [UserName]) VALUES ('system', 'System');

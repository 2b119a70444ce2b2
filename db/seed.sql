INSERT INTO [AspNetUsers] ([Id], [UserName]) VALUES ('system', 'System');

-- The shared (no client) e-mail templates that the password reset and the tenant's billing notices merge; a client's own rows take their place.
INSERT INTO [MergeDocuments] ([MergeDocumentType], [MergeDocumentEnabled], [MergeDocumentText]) VALUES
	('PasswordResetEmailSubject', 1, 'Password reset'),
	('PasswordResetEmailTextBody', 1, 'Hello @Model.Name, the code to reset the password of @Model.Username is @Model.Code'),
	('DortanixInvoiceEmailSubject', 1, 'DortaNix invoice @Model.InvoiceNumber'),
	('DortanixInvoiceEmailTextBody', 1, 'Hello @Model.Name, the DortaNix invoice @Model.InvoiceNumber of @Model.ClientName is attached.'),
	('WelcomeEmailSubject', 1, 'Welcome to DortaNix - @Model.ClientName'),
	('WelcomeEmailTextBody', 1, 'Hello @Model.Name, welcome to DortaNix. Your DortaNix number is @Model.DortanixNumber'),
	('WelcomeEmailViaWebSubject', 1, 'Welcome to DortaNix - @Model.ClientName'),
	('WelcomeEmailViaWebTextBody', 1, 'Hello @Model.Name, welcome to DortaNix. Your DortaNix number is @Model.DortanixNumber'),
	('WelcomeEmail24hrsSubject', 1, 'Getting started with DortaNix - @Model.ClientName'),
	('WelcomeEmail24hrsTextBody', 1, 'Hello @Model.Name, here is how to get started with DortaNix. Your DortaNix number is @Model.DortanixNumber'),
	('WelcomeEmail72hrsSubject', 1, 'Getting started with DortaNix - @Model.ClientName'),
	('WelcomeEmail72hrsTextBody', 1, 'Hello @Model.Name, here is how to get started with DortaNix. Your DortaNix number is @Model.DortanixNumber'),
	('TrialPeriodExpireWarningSubject', 1, 'Your DortaNix trial ends soon - @Model.ClientName'),
	('TrialPeriodExpireWarningTextBody', 1, 'Hello @Model.Name, your DortaNix trial ends soon. Your DortaNix number is @Model.DortanixNumber'),
	('TrialPeriodExpiredSubject', 1, 'Your DortaNix trial has ended - @Model.ClientName'),
	('TrialPeriodExpiredTextBody', 1, 'Hello @Model.Name, your DortaNix trial has ended. Your DortaNix number is @Model.DortanixNumber'),
	('SuspendedWarning1Subject', 1, 'Your DortaNix account is overdue - @Model.ClientName'),
	('SuspendedWarning1TextBody', 1, 'Hello @Model.Name, your DortaNix account is overdue. Your DortaNix number is @Model.DortanixNumber'),
	('SuspendedWarning2Subject', 1, 'Second notice: your DortaNix account is overdue - @Model.ClientName'),
	('SuspendedWarning2TextBody', 1, 'Hello @Model.Name, your DortaNix account is still overdue. Your DortaNix number is @Model.DortanixNumber'),
	('SuspendedWarningFinalSubject', 1, 'Final notice: your DortaNix account is overdue - @Model.ClientName'),
	('SuspendedWarningFinalTextBody', 1, 'Hello @Model.Name, your DortaNix account will be suspended unless it is paid. Your DortaNix number is @Model.DortanixNumber'),
	('SuspendWithin48hrsSubject', 1, 'Your DortaNix account will be suspended within 48 hours - @Model.ClientName'),
	('SuspendWithin48hrsTextBody', 1, 'Hello @Model.Name, your DortaNix account will be suspended within 48 hours unless it is paid. Your DortaNix number is @Model.DortanixNumber'),
	('SuspendedSubject', 1, 'Your DortaNix account is suspended - @Model.ClientName'),
	('SuspendedTextBody', 1, 'Hello @Model.Name, your DortaNix account is suspended. Your DortaNix number is @Model.DortanixNumber'),
	('CardAboutToBeChargedSubject', 1, 'Your card will be charged tomorrow - @Model.ClientName'),
	('CardAboutToBeChargedTextBody', 1, 'Hello @Model.Name, your card on file will be charged tomorrow. Your DortaNix number is @Model.DortanixNumber'),
	('CardExpiringSubject', 1, 'Your card expires soon - @Model.ClientName'),
	('CardExpiringTextBody', 1, 'Hello @Model.Name, your card @Model.CardNumber expires @Model.CardExp'),
	('CardExpiredSubject', 1, 'Your card has expired - @Model.ClientName'),
	('CardExpiredTextBody', 1, 'Hello @Model.Name, your card @Model.CardNumber expired @Model.CardExp'),
	('CardChargedSubject', 1, 'Your card has been charged - @Model.ClientName'),
	('CardChargedTextBody', 1, 'Hello @Model.Name, your card @Model.CardNumber has been charged.'),
	('CardFailedChargedSubject', 1, 'The charge to your card failed - @Model.ClientName'),
	('CardFailedChargedTextBody', 1, 'Hello @Model.Name, the charge to your card @Model.CardNumber failed.');

-- The shared report templates of the tenant's DortaNix invoice, its supporting documents and its statement: files in
-- the report template folder of the file store, where the start ships them; a client's own template of a higher
-- priority is taken first.
INSERT INTO [FileLocation] ([FileLocationSubPath], [FileLocationName], [FileLocationCreatedDate], [FileLocationCreatedBy]) VALUES
	('ReportTemplate/DortanixInvoice.mrt', 'DortanixInvoice.mrt', CURRENT_TIMESTAMP, 'System'),
	('ReportTemplate/DortanixInvoiceSupportAttachment.mrt', 'DortanixInvoiceSupportAttachment.mrt', CURRENT_TIMESTAMP, 'System'),
	('ReportTemplate/DortanixStatement.mrt', 'DortanixStatement.mrt', CURRENT_TIMESTAMP, 'System');
INSERT INTO [ReportTemplate] ([IdFileLocation], [ReportTemplateType], [ReportTemplateRuleLogic], [ReportTemplatePriority], [ReportTemplateStatus]) VALUES
	((SELECT [IdFileLocation] FROM [FileLocation] WHERE [FileLocationName] = 'DortanixInvoice.mrt'), 'DortanixInvoice', '', 0, 1),
	((SELECT [IdFileLocation] FROM [FileLocation] WHERE [FileLocationName] = 'DortanixInvoiceSupportAttachment.mrt'), 'DortanixInvoiceSupportAttachment', '', 0, 1),
	((SELECT [IdFileLocation] FROM [FileLocation] WHERE [FileLocationName] = 'DortanixStatement.mrt'), 'DortanixStatement', '', 0, 1);

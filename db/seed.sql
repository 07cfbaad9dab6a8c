-- EarlyEducationMaster start data: the plainest rows the program needs to start.
-- Load after schema.sql. There is no `effective` (licence) row: staff accounts are refused at login
-- until the vendor issues one; the system account below does not need it.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- organ and its settings

-- The login asks for the organ code ('demo'). organ.GetList hides the organ whose id is 1, so the
-- id here is not numeric.
INSERT INTO organ (id, name, brand, registerName, juridicalPerson, opendate, personnel, address, web, createdate, code, userlimit)
VALUES ('organ-demo', '示例早教中心', '示例早教', '示例早教中心', '', NOW(), 10, '', '', NOW(), 'demo', 10);

-- Read by organ (deploy.GetModelByOrgan); the values are those of the Model deploy constructor, but with SMS,
-- birthday and mail reminders switched on (open_message, open_birthday, open_MailReminder): no screen switches them.
INSERT INTO deploy (id, organ_id, email, mail_password, mail_user, sign_message, defer_send_sign_time, upper_limit, lower_limit,
  open_message, renewals_recharge, birthday, remaining_validity, inAdvanceDay, sendHours, surplus_course_num,
  open_discount, open_MailReminder, emailSendDay, open_birthday)
VALUES ('deploy-demo', 'organ-demo', '', '', '示例早教中心', '[宝宝名称]，您已签到成功！', 30, 0, 0,
  1, '[宝宝名称],您选择的[课程名称]共计：[课时数量]节课时，已经成功充值,消费[消费金额]，赠送:[赠送课时]节课时，获得积分:[赠送积分]分',
  '[宝宝名称],生日快乐！', '[宝宝名称],您所在的班级[班级名]有效期至[有效期]到期', 0, 10,
  '[宝宝名称],您的[课程名称]共[课程数量]节课时，剩余[剩余课时]节课时',
  0, 1, 1, 1);

-- ---------------------------------------------------------------- system account

-- The login compares login_password with Common.Encrypt.Encode(typed password).
-- The password of admin is "admin".
INSERT INTO user (id, name, phone, email, login_name, login_password, is_lock, createdate, is_system, organ_id, headName, guide)
VALUES ('user-admin', '系统管理员', '', '', 'admin', 'Jnb6tXg2wkw=', 0, NOW(), 1, 'organ-demo', '', 0);

-- ---------------------------------------------------------------- posts

-- f_id '-1': posts only a system account may give (user.CheckUserSuperAdmin); f_id '0': top posts.
-- types '2': course advisers (user.GetModelLinkeUserList / GetCourseAdvisory). organ_id NULL: all organs.
INSERT INTO post (id, f_id, name, taxis, remark, organ_id, types) VALUES
('post-super',     '-1', '超级管理员', 1, '', NULL, '1'),
('post-principal', '0',  '校长',       2, '', NULL, '1'),
('post-adviser',   '0',  '课程顾问',   3, '', NULL, '2'),
('post-teacher',   '0',  '教师',       4, '', NULL, '1'),
('post-reception', '0',  '前台',       5, '', NULL, '1');

INSERT INTO user_post (user_id, post_id) VALUES ('user-admin', 'post-super');

-- ---------------------------------------------------------------- a teacher, a course, a classroom, a channel
-- The teacher lists (activity preparation, arrangements) skip system accounts, and no first-commit screen
-- adds courses: these rows let the activity and arrangement screens be used. The teacher cannot log in
-- until the organisation has a licence (`effective`) row.
INSERT INTO user (id, name, phone, email, login_name, login_password, is_lock, createdate, is_system, organ_id, headName, guide)
VALUES ('user-teacher', '示例教师', '', '', 'teacher', '', 0, NOW(), 0, 'organ-demo', '', 0);
INSERT INTO user_post (user_id, post_id) VALUES ('user-teacher', 'post-teacher');
INSERT INTO curricula (id, type, name, upper_limit, lower_limit, remark, content, createdate, import_teacher, begindate, organ_id)
VALUES ('curricula-demo', '1', '示例课程', 36, 12, '', '', NOW(), 'user-teacher', NOW(), 'organ-demo');
INSERT INTO classroom (id, name, area, disposal, feature, organ_id) VALUES ('classroom-demo', '教室一', 30, '', '', 'organ-demo');
-- Articles need a channel to be edited, and no screen adds channels.
INSERT INTO channel (id, f_id, name, remark, is_system, createdate) VALUES ('channel-news', '0', '新闻动态', '', 0, NOW());

-- ---------------------------------------------------------------- rights checked by user_assignment.CheckUserPopedom

INSERT INTO popedom (id, code, name, remark) VALUES
('popedom-performance', 'custom_performance', '业绩分配', 'Custom/PerformanceEdit'),
('popedom-appraise',    'appraises_popedom',  '课堂评价', 'CurriculaArrange/CurriculaTableEdit'),
('popedom-integra',     'integra_popedom',    '积分审核', 'Integra/IntegraList');

INSERT INTO user_assignment (id, user_id, popedom_id) VALUES
('assign-admin-performance', 'user-admin', 'popedom-performance'),
('assign-admin-appraise',    'user-admin', 'popedom-appraise'),
('assign-admin-integra',     'user-admin', 'popedom-integra');

-- ---------------------------------------------------------------- dictionary codes the screens look up

-- dict_code_item.code_id = dict_code.id; screens look items up by dict_code.code and the item's
-- value or name. is_system 1: built-in items that only a system account may change.
INSERT INTO dict_code (id, code, name, remark) VALUES
('code-CurriculaTime',    'CurriculaTime',    '课程时间', ''),
('code-RemindTime',       'RemindTime',       '提醒时间', ''),
('code-FamilyRelation',   'FamilyRelation',   '家庭关系', ''),
('code-IntegraRule',      'IntegraRule',      '积分规则', ''),
('code-questiontype',     'questiontype',     '问卷类型', ''),
('code-CustomGrade',      'CustomGrade',      '客户等级', ''),
('code-patternOfPayment', 'patternOfPayment', '付款方式', '');

INSERT INTO dict_code_item (id, code_id, name, value, taxis, is_system, organ_id) VALUES
-- name "HH:MM-HH:MM" (CurriculaTime splits it on '-'), value the slot code
('item-CurriculaTime-01', 'code-CurriculaTime', '08:30-09:15', '01', 1, 1, 'organ-demo'),
('item-CurriculaTime-02', 'code-CurriculaTime', '09:30-10:15', '02', 2, 1, 'organ-demo'),
('item-CurriculaTime-03', 'code-CurriculaTime', '10:30-11:15', '03', 3, 1, 'organ-demo'),
('item-CurriculaTime-04', 'code-CurriculaTime', '14:00-14:45', '04', 4, 1, 'organ-demo'),
('item-CurriculaTime-05', 'code-CurriculaTime', '15:00-15:45', '05', 5, 1, 'organ-demo'),
('item-CurriculaTime-06', 'code-CurriculaTime', '16:00-16:45', '06', 6, 1, 'organ-demo'),
-- name a time of day (parsed after a date), value the number stored in remind.time
('item-RemindTime-1', 'code-RemindTime', '08:00', '1', 1, 1, 'organ-demo'),
('item-RemindTime-2', 'code-RemindTime', '09:00', '2', 2, 1, 'organ-demo'),
('item-RemindTime-3', 'code-RemindTime', '10:00', '3', 3, 1, 'organ-demo'),
('item-RemindTime-4', 'code-RemindTime', '14:00', '4', 4, 1, 'organ-demo'),
('item-RemindTime-5', 'code-RemindTime', '16:00', '5', 5, 1, 'organ-demo'),
('item-RemindTime-6', 'code-RemindTime', '18:00', '6', 6, 1, 'organ-demo'),
-- name as typed in the import sheets, value stored in family.relation / custom.relatives
('item-FamilyRelation-1', 'code-FamilyRelation', '爸爸', '1', 1, 1, 'organ-demo'),
('item-FamilyRelation-2', 'code-FamilyRelation', '妈妈', '2', 2, 1, 'organ-demo'),
('item-FamilyRelation-3', 'code-FamilyRelation', '爷爷', '3', 3, 1, 'organ-demo'),
('item-FamilyRelation-4', 'code-FamilyRelation', '奶奶', '4', 4, 1, 'organ-demo'),
('item-FamilyRelation-5', 'code-FamilyRelation', '外公', '5', 5, 1, 'organ-demo'),
('item-FamilyRelation-6', 'code-FamilyRelation', '外婆', '6', 6, 1, 'organ-demo'),
('item-FamilyRelation-7', 'code-FamilyRelation', '其他', '7', 7, 1, 'organ-demo'),
-- value the points given (int.Parse); BabySign looks up '正常签到'
('item-IntegraRule-1', 'code-IntegraRule', '正常签到',   '1',  1, 1, 'organ-demo'),
('item-IntegraRule-2', 'code-IntegraRule', '参加活动',   '5',  2, 1, 'organ-demo'),
('item-IntegraRule-3', 'code-IntegraRule', '推荐新会员', '10', 3, 1, 'organ-demo'),
-- value stored in question.type
('item-questiontype-1', 'code-questiontype', '入园回访',   '1', 1, 1, 'organ-demo'),
('item-questiontype-2', 'code-questiontype', '课程满意度', '2', 2, 1, 'organ-demo'),
('item-questiontype-3', 'code-questiontype', '家长意见',   '3', 3, 1, 'organ-demo'),
-- value stored in custom.grade
('item-CustomGrade-1', 'code-CustomGrade', 'A 意向强', '1', 1, 1, 'organ-demo'),
('item-CustomGrade-2', 'code-CustomGrade', 'B 有意向', '2', 2, 1, 'organ-demo'),
('item-CustomGrade-3', 'code-CustomGrade', 'C 待跟进', '3', 3, 1, 'organ-demo'),
-- value stored in earnest_money.way / account.way
('item-patternOfPayment-1', 'code-patternOfPayment', '现金', '1', 1, 1, 'organ-demo'),
('item-patternOfPayment-2', 'code-patternOfPayment', '刷卡', '2', 2, 1, 'organ-demo'),
('item-patternOfPayment-3', 'code-patternOfPayment', '转账', '3', 3, 1, 'organ-demo');

-- ---------------------------------------------------------------- menus
-- SystemMenu shows the rows with f_id '0' as areas and their children (f_id = area id) as screens.
-- link: full type name of the screen, or "Type;arg" for a constructor taking one string.
-- is_hidden 1 = shown ("显示"); is_supe_management 1 = never given to staff through posts.
-- A system account sees every row (menu.GetManuListByUIDAndFID); staff see the rows their posts
-- hold in post_menu. icoName: image name in Properties.Resources (missing -> _没找到).
-- Each area is one block (area row, screens, the principal post's grants) so that an area can be
-- switched on or off on its own.

-- ---- area 会员: members, cards, customers
INSERT INTO menu (id, f_id, code, title, taxis, level, link, remark, is_system, icoName, is_hidden, is_supe_management) VALUES
('menu-member',                '0',           'MemberManagement', '会员',     1, 1, NULL, NULL, 0, 'menu_member',   1, 0),
('menu-member-baby',           'menu-member', 'BabyManage',       '会员管理', 1, 2, 'EarlyEducationMaster.Com.Manage.Baby.BabyManage',               NULL, 0, 'menu_baby',     1, 0),
('menu-member-slotcard',       'menu-member', 'SlotCard',         '刷卡签到', 2, 2, 'EarlyEducationMaster.Com.Manage.BindingCard.SlotCard',          NULL, 0, 'menu_slotcard', 1, 0),
('menu-member-custom',         'menu-member', 'CustomManage',     '客户管理', 3, 2, 'EarlyEducationMaster.Com.Manage.Custom.CustomManage',           NULL, 0, 'menu_custom',   1, 0),
('menu-member-workrecords',    'menu-member', 'WorkRecords',      '客户跟进', 4, 2, 'EarlyEducationMaster.Com.Manage.WorkRecords.WorkRecordsManager', NULL, 0, 'menu_work',     1, 0),
('menu-member-mycustom',       'menu-member', 'MyCustom',         '我的客户', 5, 2, 'EarlyEducationMaster.Com.Manage.WorkRecords.WorkRecordsManager;1', NULL, 0, 'menu_mycustom', 1, 0),
('menu-member-importbaby',     'menu-member', 'ImportBaby',       '会员导入', 6, 2, 'EarlyEducationMaster.Com.Tools.DataExcelForm;1',                NULL, 0, 'menu_import',   1, 0),
('menu-member-importcustom',   'menu-member', 'ImportCustom',     '客户导入', 7, 2, 'EarlyEducationMaster.Com.Tools.DataExcelForm;-1',               NULL, 0, 'menu_import',   1, 0);
INSERT INTO post_menu (post_id, menu_id) VALUES
('post-principal', 'menu-member'), ('post-principal', 'menu-member-baby'), ('post-principal', 'menu-member-slotcard'),
('post-principal', 'menu-member-custom'), ('post-principal', 'menu-member-workrecords'), ('post-principal', 'menu-member-mycustom'),
('post-principal', 'menu-member-importbaby'), ('post-principal', 'menu-member-importcustom');

-- ---- area 课程: courses, timetables
INSERT INTO menu (id, f_id, code, title, taxis, level, link, remark, is_system, icoName, is_hidden, is_supe_management) VALUES
('menu-curricula',             '0',              'CurriculaManagement', '课程',     2, 1, NULL, NULL, 0, 'menu_curricula', 1, 0),
('menu-curricula-time',        'menu-curricula', 'CurriculaTime',       '课程时间', 1, 2, 'EarlyEducationMaster.Com.Manage.CurriculaArrange.CurriculaTime',         NULL, 0, 'menu_time',     1, 0),
('menu-curricula-arrange',     'menu-curricula', 'ArrangeAddEdit',      '排课',     2, 2, 'EarlyEducationMaster.Com.Manage.CurriculaArrange.ArrangeAddEdit',        NULL, 0, 'menu_arrange',  1, 0),
('menu-curricula-week',        'menu-curricula', 'CurriculaTableView',  '周课表',   3, 2, 'EarlyEducationMaster.Com.Manage.CurriculaArrange.CurriculaTableView',    NULL, 0, 'menu_week',     1, 0),
('menu-curricula-day',         'menu-curricula', 'CurriculaTableDayView', '日课表', 4, 2, 'EarlyEducationMaster.Com.Manage.CurriculaArrange.CurriculaTableDayView', NULL, 0, 'menu_day',      1, 0);
INSERT INTO post_menu (post_id, menu_id) VALUES
('post-principal', 'menu-curricula'), ('post-principal', 'menu-curricula-time'), ('post-principal', 'menu-curricula-arrange'),
('post-principal', 'menu-curricula-week'), ('post-principal', 'menu-curricula-day');

-- ---- area 提醒: reminders, SMS, mail, groups (code RemindingManagement: SystemMenu's row layout)
INSERT INTO menu (id, f_id, code, title, taxis, level, link, remark, is_system, icoName, is_hidden, is_supe_management) VALUES
('menu-remind',                '0',           'RemindingManagement', '提醒',         3, 1, NULL, NULL, 0, 'menu_remind',   1, 0),
('menu-remind-manage',         'menu-remind', 'RemindManage',        '提醒管理',     1, 2, 'EarlyEducationMaster.Com.Manage.Remind.RemindManage',            NULL, 0, 'menu_remindlist', 1, 0),
('menu-remind-add',            'menu-remind', 'RemindAddEdit',       '添加提醒',     2, 2, 'EarlyEducationMaster.Com.Manage.Remind.RemindAddEdit',           NULL, 0, 'menu_remindadd',  1, 0),
('menu-remind-sms',            'menu-remind', 'SmsPlatform',         '短信平台',     3, 2, 'EarlyEducationMaster.Com.Manage.Remind.SmsPlatform',             NULL, 0, 'menu_sms',        1, 0),
('menu-remind-smsrecord',      'menu-remind', 'SmsRecord',           '短信记录',     4, 2, 'EarlyEducationMaster.Com.Manage.Remind.SmsRecord',               NULL, 0, 'menu_smsrecord',  1, 0),
('menu-remind-mail',           'menu-remind', 'EmailAutomaticReminders', '邮件自动提醒', 5, 2, 'EarlyEducationMaster.Com.Manage.Remind.EmailAutomaticReminders', NULL, 0, 'menu_mail',   1, 0),
('menu-remind-groups',         'menu-remind', 'GroupsView',          '群组',         6, 2, 'EarlyEducationMaster.Com.Manage.Groups.GroupsView',              NULL, 0, 'menu_groups',     1, 0);
INSERT INTO post_menu (post_id, menu_id) VALUES
('post-principal', 'menu-remind'), ('post-principal', 'menu-remind-manage'), ('post-principal', 'menu-remind-add'),
('post-principal', 'menu-remind-sms'), ('post-principal', 'menu-remind-smsrecord'), ('post-principal', 'menu-remind-mail'),
('post-principal', 'menu-remind-groups');

-- ---- area 系统: organisations, users, articles, points, questions
-- 机构管理 (add/delete organs, give SMS numbers) is for the system account only.
INSERT INTO menu (id, f_id, code, title, taxis, level, link, remark, is_system, icoName, is_hidden, is_supe_management) VALUES
('menu-system',                '0',           'SystemManagement',        '系统',     4, 1, NULL, NULL, 0, 'menu_system',   1, 0),
('menu-system-organ',          'menu-system', 'OrganManage',             '机构管理', 1, 2, 'EarlyEducationMaster.Com.Manage.Organ.OrganManage',             NULL, 1, 'menu_organ',    1, 1),
('menu-system-user',           'menu-system', 'UserManage',              '用户管理', 2, 2, 'EarlyEducationMaster.Com.Manage.User.UserManage',               NULL, 0, 'menu_user',     1, 0),
('menu-system-article',        'menu-system', 'ArticleManage',           '文章管理', 3, 2, 'EarlyEducationMaster.Com.Manage.Article.ArticleManage',         NULL, 0, 'menu_article',  1, 0),
('menu-system-personal',       'menu-system', 'PersonalInformationEdit', '个人信息', 4, 2, 'EarlyEducationMaster.Com.Manage.User.PersonalInformationEdit', NULL, 0, 'menu_personal', 1, 0),
('menu-system-integra',        'menu-system', 'IntegraList',             '积分管理', 5, 2, 'EarlyEducationMaster.Com.Manage.Integra.IntegraList',          NULL, 0, 'menu_integra',  1, 0),
('menu-system-question',       'menu-system', 'QuestionManage',          '问卷调查', 6, 2, 'EarlyEducationMaster.Com.Manage.Question.QuestionManage',       NULL, 0, 'menu_question', 1, 0);
INSERT INTO post_menu (post_id, menu_id) VALUES
('post-principal', 'menu-system'), ('post-principal', 'menu-system-user'), ('post-principal', 'menu-system-article'),
('post-principal', 'menu-system-personal'), ('post-principal', 'menu-system-integra'), ('post-principal', 'menu-system-question');

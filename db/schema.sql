-- EarlyEducationMaster database schema (MariaDB / MySQL, InnoDB, utf8mb4).
-- One table for every table the SQL in DAL.MySql, BLL and EarlyEducationMaster names, with every
-- column that SQL reads or writes. Run the server with the settings in db/my.cnf.
--
-- Types follow the code:
--   ids are GUID strings (varchar(50)); dates datetime; money decimal(18,2).
--   MySql.Data reads TINYINT(1) as Boolean. A flag is tinyint(1) where the code reads it with
--   bool.Parse or accepts "1"/"true"; it is int where the model property is int (int.Parse,
--   Convert.ToInt32); it is tinyint (not (1)) where the code compares the text with "0" or "1"
--   only (deploy.open_*, family.is_email/is_message, remind_queue.isread), so that "True"/"False"
--   are never seen.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- organ, users, rights, menus

CREATE TABLE IF NOT EXISTS organ (
  id varchar(50) NOT NULL,
  name varchar(200) DEFAULT NULL,
  brand varchar(100) DEFAULT NULL,
  registerName varchar(200) DEFAULT NULL,
  juridicalPerson varchar(100) DEFAULT NULL,
  opendate datetime DEFAULT NULL,
  personnel int DEFAULT NULL,
  address varchar(500) DEFAULT NULL,
  web varchar(255) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  code varchar(100) DEFAULT NULL,
  userlimit int DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS deploy (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  email varchar(200) DEFAULT NULL,
  mail_password varchar(100) DEFAULT NULL,
  mail_user varchar(100) DEFAULT NULL,
  sign_message varchar(500) DEFAULT NULL,
  defer_send_sign_time int DEFAULT NULL,
  upper_limit int DEFAULT NULL,
  lower_limit int DEFAULT NULL,
  open_message tinyint DEFAULT NULL,
  renewals_recharge varchar(500) DEFAULT NULL,
  birthday varchar(500) DEFAULT NULL,
  remaining_validity varchar(500) DEFAULT NULL,
  inAdvanceDay int DEFAULT NULL,
  sendHours int DEFAULT NULL,
  surplus_course_num varchar(400) DEFAULT NULL,
  open_discount tinyint DEFAULT NULL,
  open_MailReminder tinyint DEFAULT NULL,
  emailSendDay int DEFAULT NULL,
  open_birthday tinyint DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- licence rows: issued by the vendor only, never shipped
CREATE TABLE IF NOT EXISTS effective (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  begindate datetime DEFAULT NULL,
  enddate datetime DEFAULT NULL,
  is_effective varchar(10) DEFAULT NULL,
  createuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS user (
  id varchar(50) NOT NULL,
  name varchar(50) DEFAULT NULL,
  phone varchar(50) DEFAULT NULL,
  email varchar(50) DEFAULT NULL,
  login_name varchar(50) DEFAULT NULL,
  login_password varchar(100) DEFAULT NULL,
  is_lock int DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  is_system tinyint(1) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  headName varchar(50) DEFAULT NULL,
  guide tinyint(1) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS login_log (
  id varchar(50) NOT NULL,
  user_id varchar(50) DEFAULT NULL,
  user_name varchar(50) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  logintime datetime DEFAULT NULL,
  logouttime datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS post (
  id varchar(50) NOT NULL,
  f_id varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  taxis int DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  types varchar(10) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS user_post (
  user_id varchar(50) DEFAULT NULL,
  post_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS menu (
  id varchar(50) NOT NULL,
  f_id varchar(50) DEFAULT NULL,
  code varchar(50) DEFAULT NULL,
  title varchar(50) DEFAULT NULL,
  taxis int DEFAULT NULL,
  level int DEFAULT NULL,
  link varchar(200) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  is_system tinyint(1) DEFAULT NULL,
  icoName varchar(200) DEFAULT NULL,
  is_hidden tinyint(1) DEFAULT NULL,
  is_supe_management tinyint(1) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS post_menu (
  post_id varchar(50) DEFAULT NULL,
  menu_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- a user's shortcut menus
CREATE TABLE IF NOT EXISTS user_menu (
  user_id varchar(50) DEFAULT NULL,
  menu_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS role (
  id varchar(50) NOT NULL,
  name varchar(100) DEFAULT NULL,
  value varchar(200) DEFAULT NULL,
  is_system int DEFAULT NULL,
  taxis int DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS role_menu (
  role_id varchar(50) DEFAULT NULL,
  menu_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS user_role (
  user_id varchar(50) DEFAULT NULL,
  role_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS popedom (
  id varchar(50) NOT NULL,
  code varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS user_assignment (
  id varchar(50) NOT NULL,
  user_id varchar(50) DEFAULT NULL,
  popedom_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS dict_code (
  id varchar(50) NOT NULL,
  code varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS dict_code_item (
  id varchar(50) NOT NULL,
  code_id varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  value varchar(100) DEFAULT NULL,
  taxis int DEFAULT NULL,
  is_system tinyint(1) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- members, cards, customers

CREATE TABLE IF NOT EXISTS baby (
  id varchar(50) NOT NULL,
  name varchar(50) DEFAULT NULL,
  nickname varchar(50) DEFAULT NULL,
  englishname varchar(50) DEFAULT NULL,
  sex varchar(10) DEFAULT NULL,
  birthday datetime DEFAULT NULL,
  address varchar(500) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  headName varchar(500) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS family (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  name varchar(50) DEFAULT NULL,
  phone varchar(50) DEFAULT NULL,
  email varchar(100) DEFAULT NULL,
  relation varchar(50) DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  birthday datetime DEFAULT NULL,
  is_email tinyint DEFAULT NULL,
  is_message tinyint DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS bindingcard (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  card_sn varchar(100) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS account (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  cashNumber decimal(18,2) DEFAULT NULL,
  way varchar(50) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  custom_id varchar(50) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS earnest_money (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  type varchar(50) DEFAULT NULL,
  money decimal(18,2) DEFAULT NULL,
  way varchar(50) DEFAULT NULL,
  status varchar(50) DEFAULT NULL,
  usetime datetime DEFAULT NULL,
  createtime datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS refund (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  amount decimal(18,2) DEFAULT NULL,
  causation varchar(500) DEFAULT NULL,
  account varchar(500) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  approve tinyint(1) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS compact (
  id varchar(50) NOT NULL,
  code varchar(100) DEFAULT NULL,
  babyname varchar(50) DEFAULT NULL,
  remark text,
  createuser varchar(50) DEFAULT NULL,
  createtime datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS integra (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  source varchar(100) DEFAULT NULL,
  number int DEFAULT NULL,
  use_tag varchar(10) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  is_auditing tinyint(1) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS commodity_log (
  id varchar(50) NOT NULL,
  commodity_id varchar(50) DEFAULT NULL,
  number int DEFAULT NULL,
  type varchar(50) DEFAULT NULL,
  integra int DEFAULT NULL,
  price decimal(18,2) DEFAULT NULL,
  user varchar(50) DEFAULT NULL,
  createtime datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS custom (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  linkuser varchar(50) DEFAULT NULL,
  name varchar(50) DEFAULT NULL,
  sex varchar(10) DEFAULT NULL,
  birthday datetime DEFAULT NULL,
  is_enroll tinyint(1) DEFAULT NULL,
  enrolldate datetime DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  defrayMonry decimal(18,2) DEFAULT NULL,
  performance decimal(18,2) DEFAULT NULL,
  nickname varchar(50) DEFAULT NULL,
  englishname varchar(50) DEFAULT NULL,
  genearchname varchar(50) DEFAULT NULL,
  linkphone varchar(50) DEFAULT NULL,
  address varchar(200) DEFAULT NULL,
  is_allot tinyint(1) DEFAULT NULL,
  email varchar(50) DEFAULT NULL,
  is_conversion tinyint(1) DEFAULT NULL,
  roster_source varchar(50) DEFAULT NULL,
  relatives varchar(50) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  grade varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS custom_audition (
  id varchar(50) NOT NULL,
  custom_id varchar(50) DEFAULT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  audition_date datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS custom_visit_log (
  id varchar(50) NOT NULL,
  custom_id varchar(50) DEFAULT NULL,
  visittime datetime DEFAULT NULL,
  intent varchar(500) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- DAL class performance
CREATE TABLE IF NOT EXISTS custom_performance (
  id varchar(50) NOT NULL,
  custom_id varchar(50) DEFAULT NULL,
  allot_teacher varchar(50) DEFAULT NULL,
  allot_money decimal(18,2) DEFAULT NULL,
  allot_user varchar(50) DEFAULT NULL,
  auditing_tag tinyint(1) DEFAULT NULL,
  auditing_man varchar(50) DEFAULT NULL,
  allot_time datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS roster_source (
  id varchar(50) NOT NULL,
  name varchar(100) DEFAULT NULL,
  type varchar(20) DEFAULT NULL,
  taxis int DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS bespeak_audition (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  is_audition int DEFAULT NULL,
  bespeakdate datetime DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS indagate (
  id varchar(50) NOT NULL,
  family_id varchar(50) DEFAULT NULL,
  theme varchar(100) DEFAULT NULL,
  fraction decimal(18,2) DEFAULT NULL,
  content varchar(500) DEFAULT NULL,
  result varchar(500) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- courses, timetables, activities

CREATE TABLE IF NOT EXISTS curricula (
  id varchar(50) NOT NULL,
  type varchar(10) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  upper_limit int DEFAULT NULL,
  lower_limit int DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  content text,
  createdate datetime DEFAULT NULL,
  import_teacher varchar(50) DEFAULT NULL,
  begindate datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- named only by 001 curricula.cs / curricula_arrange.cs sub-queries
CREATE TABLE IF NOT EXISTS clazz (
  id varchar(50) NOT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS curricula_compose (
  id varchar(50) NOT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  curricula_number int DEFAULT NULL,
  create_user varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  name varchar(200) DEFAULT NULL,
  price decimal(18,2) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS baby_compose (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  compose_id varchar(50) DEFAULT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  send_number int DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  is_send tinyint(1) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS classroom (
  id varchar(50) NOT NULL,
  name varchar(100) DEFAULT NULL,
  area double DEFAULT NULL,
  disposal varchar(200) DEFAULT NULL,
  feature varchar(200) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS curricula_arrange (
  id varchar(50) NOT NULL,
  clazz_id varchar(50) DEFAULT NULL,
  room_id varchar(50) DEFAULT NULL,
  arrangename varchar(100) DEFAULT NULL,
  begindate datetime DEFAULT NULL,
  enddate datetime DEFAULT NULL,
  arrangetime text,
  is_director_verify tinyint(1) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  hour_number int DEFAULT NULL,
  import_teacher varchar(50) DEFAULT NULL,
  cooperate_teacher varchar(50) DEFAULT NULL,
  age_lower int DEFAULT NULL,
  age_upper int DEFAULT NULL,
  people_upper int DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS curricula_table (
  id varchar(50) NOT NULL,
  arrange_id varchar(50) DEFAULT NULL,
  clazz_id varchar(50) DEFAULT NULL,
  room_id varchar(50) DEFAULT NULL,
  curricula_id varchar(50) DEFAULT NULL,
  import_teacher varchar(50) DEFAULT NULL,
  cooperate_teacher varchar(50) DEFAULT NULL,
  arrangename varchar(100) DEFAULT NULL,
  hour_number int DEFAULT NULL,
  arrangedate datetime DEFAULT NULL,
  arrangetime varchar(50) DEFAULT NULL,
  age_lower int DEFAULT NULL,
  age_upper int DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS baby_arrange (
  id varchar(50) NOT NULL,
  arrange_id varchar(50) DEFAULT NULL,
  baby_id varchar(50) DEFAULT NULL,
  curricula_number int DEFAULT NULL,
  begin_date datetime DEFAULT NULL,
  end_date datetime DEFAULT NULL,
  create_date datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS baby_curricula (
  id varchar(50) NOT NULL,
  baby_id varchar(50) DEFAULT NULL,
  table_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS hour_log (
  id varchar(50) NOT NULL,
  baby_arrange_id varchar(50) DEFAULT NULL,
  curricula_table_id varchar(50) DEFAULT NULL,
  signtime datetime DEFAULT NULL,
  makeup varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS clazz_appraise (
  id varchar(50) NOT NULL,
  arrange_id varchar(50) DEFAULT NULL,
  content text,
  appraiseuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS activity (
  id varchar(50) NOT NULL,
  theme varchar(200) DEFAULT NULL,
  type varchar(10) DEFAULT NULL,
  date datetime DEFAULT NULL,
  time varchar(100) DEFAULT NULL,
  quality varchar(10) DEFAULT NULL,
  confine int DEFAULT NULL,
  charge decimal(18,2) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  hour_num int DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS activity_arranged (
  id varchar(50) NOT NULL,
  activity_id varchar(50) DEFAULT NULL,
  principal varchar(50) DEFAULT NULL,
  department varchar(100) DEFAULT NULL,
  hire decimal(18,2) DEFAULT NULL,
  linkman varchar(50) DEFAULT NULL,
  linkphone varchar(50) DEFAULT NULL,
  drumbeating varchar(500) DEFAULT NULL,
  total_charge decimal(18,2) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS activity_circs (
  id varchar(50) NOT NULL,
  activity_id varchar(50) DEFAULT NULL,
  precast_number int DEFAULT NULL,
  fact_number int DEFAULT NULL,
  availability_number int DEFAULT NULL,
  cause text,
  result text,
  deficiency text,
  summarize text,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS activity_participant_baby (
  baby_id varchar(50) DEFAULT NULL,
  activity_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS activity_participant_teacher (
  id varchar(50) NOT NULL,
  arranged_id varchar(50) DEFAULT NULL,
  teacher_id varchar(50) DEFAULT NULL,
  tache varchar(100) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS affair_plan (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  title varchar(150) DEFAULT NULL,
  content varchar(500) DEFAULT NULL,
  begin_time datetime DEFAULT NULL,
  end_time datetime DEFAULT NULL,
  createuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS assignment_arrange (
  id varchar(50) NOT NULL,
  teacher_id varchar(50) DEFAULT NULL,
  objective_assignment decimal(18,2) DEFAULT NULL,
  fact_assignment decimal(18,2) DEFAULT NULL,
  member_number int DEFAULT NULL,
  year int DEFAULT NULL,
  month int DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- reminders, SMS, mail, groups

CREATE TABLE IF NOT EXISTS remind_content (
  id varchar(50) NOT NULL,
  title varchar(100) DEFAULT NULL,
  content text,
  type varchar(10) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS remind (
  id varchar(50) NOT NULL,
  content_id varchar(50) DEFAULT NULL,
  theme varchar(100) DEFAULT NULL,
  type varchar(10) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  begindate datetime DEFAULT NULL,
  enddate datetime DEFAULT NULL,
  createuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  usestatus tinyint(1) DEFAULT NULL,
  updatestatus tinyint(1) DEFAULT NULL,
  circumstance varchar(10) DEFAULT NULL,
  cycstatus tinyint(1) DEFAULT NULL,
  cycleday int DEFAULT NULL,
  time varchar(50) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS remind_user (
  remind_id varchar(50) DEFAULT NULL,
  user_id varchar(50) DEFAULT NULL,
  user_type varchar(10) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS remind_queue (
  id varchar(50) NOT NULL,
  remind_id varchar(50) DEFAULT NULL,
  theme varchar(100) DEFAULT NULL,
  content text,
  remark varchar(200) DEFAULT NULL,
  circumstance varchar(10) DEFAULT NULL,
  reminduser varchar(50) DEFAULT NULL,
  usertype varchar(10) DEFAULT NULL,
  remindtype varchar(10) DEFAULT NULL,
  remindstatu varchar(10) DEFAULT NULL,
  remindtime datetime DEFAULT NULL,
  createtime datetime DEFAULT NULL,
  isread tinyint DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS automatic_age_remind (
  id int NOT NULL AUTO_INCREMENT,
  ageUp int DEFAULT NULL,
  ageDown int DEFAULT NULL,
  messageContent text,
  message_title varchar(200) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SMS messages bought by an organ
CREATE TABLE IF NOT EXISTS message (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  msg_number int DEFAULT NULL,
  createuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS message_log (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  phones text,
  content varchar(500) DEFAULT NULL,
  senduser varchar(50) DEFAULT NULL,
  sendstatus varchar(20) DEFAULT NULL,
  sendtime datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS message_queue (
  id varchar(50) NOT NULL,
  organ_id varchar(50) DEFAULT NULL,
  obj_id varchar(50) DEFAULT NULL,
  is_send int DEFAULT NULL,
  send_time datetime DEFAULT NULL,
  send_phone text,
  send_content varchar(500) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS messagesendrecord (
  id int NOT NULL AUTO_INCREMENT,
  sendDate datetime DEFAULT NULL,
  types int DEFAULT NULL,
  speciesName varchar(50) DEFAULT NULL,
  states varchar(50) DEFAULT NULL,
  userid varchar(50) DEFAULT NULL,
  results varchar(200) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS groups (
  id varchar(50) NOT NULL,
  name varchar(200) DEFAULT NULL,
  manageuser varchar(50) DEFAULT NULL,
  createuser varchar(50) DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS baby_groups (
  baby_id varchar(50) DEFAULT NULL,
  groups_id varchar(50) DEFAULT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- articles, questions, assets

CREATE TABLE IF NOT EXISTS channel (
  id varchar(50) NOT NULL,
  f_id varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  is_system int DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS article (
  id varchar(50) NOT NULL,
  channel_id varchar(50) DEFAULT NULL,
  title varchar(100) DEFAULT NULL,
  source varchar(50) DEFAULT NULL,
  author varchar(50) DEFAULT NULL,
  remark varchar(200) DEFAULT NULL,
  content text,
  is_top int DEFAULT NULL,
  is_recommend int DEFAULT NULL,
  is_publication int DEFAULT NULL,
  hits int DEFAULT NULL,
  createdate datetime DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS article_log (
  id varchar(50) NOT NULL,
  article_id varchar(50) DEFAULT NULL,
  user_id varchar(50) DEFAULT NULL,
  readtime datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS question (
  id varchar(50) NOT NULL,
  type varchar(50) DEFAULT NULL,
  name varchar(200) DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS answer (
  id varchar(50) NOT NULL,
  question_id varchar(50) DEFAULT NULL,
  baby_id varchar(50) DEFAULT NULL,
  title varchar(100) DEFAULT NULL,
  visitor varchar(50) DEFAULT NULL,
  visitDate datetime DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS capitalasserts (
  id varchar(50) NOT NULL,
  type varchar(50) DEFAULT NULL,
  name varchar(100) DEFAULT NULL,
  price decimal(18,2) DEFAULT NULL,
  number int DEFAULT NULL,
  address varchar(200) DEFAULT NULL,
  buydate datetime DEFAULT NULL,
  remark varchar(500) DEFAULT NULL,
  organ_id varchar(50) DEFAULT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

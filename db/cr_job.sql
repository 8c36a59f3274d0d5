-- Crystal Report jobs: the report file that each job number prints.
create table if not exists cr_job (
	job_id integer primary key,
	report_path varchar not null
);
